/*
 * Folder name to check for uniqueness, with its hierarchy id and parent id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class CheckUniqueFolderNameCommand
	{
		public string FolderName { get; set; }
		public Guid HierarchyId { get; set; }
		public Guid ParentHierarchyId { get; set; }
	}
}
