/*
 * Query message selecting recipient report data by one assignment Guid.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class RecipientReportDataQuery
	{
		public Guid AssignmentId { get; set; }
	}
}
