/*
 * Has no members, so an instance carries only its type.
 */
namespace Ixrorio.Contracts.Domain.SurveyFolderMaintenance.Commands
{
	public class AddFacilitySurveyFolderCommand
	{
	}
}
