/*
 * Wraps the single FacilitySurveyFolderItem whose changes are to be saved.
 */
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Contracts.Domain.SurveyFolderMaintenance.Commands
{
	public class SaveSurveyFolderChangesCommand
	{
		public FacilitySurveyFolderItem SurveyFolderItem { get; set; }
	}
}
