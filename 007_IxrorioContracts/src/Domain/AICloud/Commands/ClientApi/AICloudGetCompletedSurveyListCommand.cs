/*
 * Request for the completed survey list, carrying only a cancellation source.
 */
using System.Threading;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudGetCompletedSurveyListCommand
    {
        public CancellationTokenSource CancellationTokenSource { get; set; }
    }
}
