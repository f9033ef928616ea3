/*
 * Query message naming one email report by Guid, Guid.Empty when unset.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailReportQuery
	{
		public Guid ReportId { get; set; }
	}
}
