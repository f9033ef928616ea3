/*
 * Describes a move of cut hierarchy items under a new parent. Each CutHierachyItem records an item
 * id and the parent id passed in as its current parent, and the command adds the target parent id,
 * a level, a folder name and a flag for pasting into a new folder.
 */
using System;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
	public class MoveHierarchyNodeCommand
	{
		public Guid NewParentHierarchyId { get; set; }

		public CutHierachyItem[] CutHierachyItems { get; set; }

		public string FolderName { get; set; }

		public int Level { get; set; }

		public bool IsPastingToNewFolder { get; set; }
	}

	public class CutHierachyItem
	{
		public CutHierachyItem(Guid id, Guid currentParentId)
		{
			Id = id;
			ParentHierarchyId = currentParentId;
		}

		public Guid Id { get; set; }
	 
		public Guid ParentHierarchyId { get; set; }
	}
}
