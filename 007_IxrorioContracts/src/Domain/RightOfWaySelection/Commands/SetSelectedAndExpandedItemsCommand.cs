/*
 * Carries one user's selected pipelines and expanded hierarchy nodes.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	using Contracts.Domain.RightOfWaySelection.Results;

	public class SetSelectedAndExpandedItemsCommand
	{
		/// <summary>
		/// Only UserId is set here; SelectedItems and ExpandedItems stay null until assigned.
		/// </summary>
		public SetSelectedAndExpandedItemsCommand( Guid userId )
		{
			UserId = userId;
		}

		public Guid UserId { get; set; }
		public SelectedPipelineResult[] SelectedItems { get; set; }
		public UserExpandedHierarchyResult[] ExpandedItems { get; set; }
	}
}
