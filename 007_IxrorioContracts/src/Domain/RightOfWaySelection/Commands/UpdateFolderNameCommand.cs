/*
 * New folder name for the hierarchy node with the given id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class UpdateFolderNameCommand
	{
		public string FolderName { get; set; }
		public Guid HierarchyId { get; set; }
	}
}
