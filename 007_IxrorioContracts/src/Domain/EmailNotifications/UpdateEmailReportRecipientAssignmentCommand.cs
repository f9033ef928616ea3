/*
 * Command that updates one assignment, carrying its Guid, a Guid array for the hierarchy and the
 * EmailAssignmentHierarchyMode sent with it; the array stays null until set.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class UpdateEmailReportRecipientAssignmentCommand
	{
		public Guid AssignmentId { get; set; }
		public Guid[] Hierarchy { get; set; }
		public EmailAssignmentHierarchyMode HierarchyMode { get; set; }
	}
}
