
/*
 * An empty command with no data; only its type is passed along.
 */
namespace Ixrorio.Contracts.Domain.FieldComputer.Commands
{
    public class LogSurveyReceiveCommand
    {
    }
}
