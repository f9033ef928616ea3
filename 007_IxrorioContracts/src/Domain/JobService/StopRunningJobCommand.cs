/*
 * Message carrying one explanation string, set only by the constructor.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public class StopRunningJobCommand
    {
        public StopRunningJobCommand(string explanation)
        {
            Explanation = explanation;
        }

        public string Explanation { get; private set; }
    }
}
