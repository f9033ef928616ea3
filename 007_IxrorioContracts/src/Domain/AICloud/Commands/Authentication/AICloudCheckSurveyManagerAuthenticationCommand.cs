/*
 * An empty command, with no properties and only a parameterless constructor.
 */
namespace Ixrorio.Contracts.Domain.AICloud.Commands.Authentication
{
    public class AICloudCheckSurveyManagerAuthenticationCommand
    {
        public AICloudCheckSurveyManagerAuthenticationCommand()
        {
        }
    }
}
