/*
 * Records that a user has a hierarchy node expanded, with its own storage id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Results
{
	public class UserExpandedHierarchyResult
	{
		public virtual Guid Id { get; set; }
		public virtual Guid HierarchyId { get; set; }
		public virtual Guid UserId { get; set; }
	}
}
