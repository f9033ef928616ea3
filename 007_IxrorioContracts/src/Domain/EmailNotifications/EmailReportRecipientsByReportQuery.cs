/*
 * Query message naming one report by Guid; an unset id stays Guid.Empty.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailReportRecipientsByReportQuery
	{
		public Guid ReportId { get; set; }
	}
}
