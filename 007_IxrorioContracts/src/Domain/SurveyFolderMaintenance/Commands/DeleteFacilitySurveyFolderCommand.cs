/*
 * Holds the id of the facility survey folder to delete.
 */
using System;

namespace Ixrorio.Contracts.Domain.SurveyFolderMaintenance.Commands
{
	public class DeleteFacilitySurveyFolderCommand
	{
		public Guid FacilitySurveyFolderId { get; set; }
	}
}
