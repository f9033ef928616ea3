/*
 * Send request holding the export to upload, a flag to overwrite an existing file, and a
 * cancellation source.
 */
using System.Threading;
using Ixrorio.Contracts.Domain.AICloud.APIContract.Outgoing;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudFieldComputerSendToSurveyManagerCommand
    {
        public FieldComputerSurveyExport FieldComputerSurveyExport { get; set; }
        public bool ShouldOverwriteExistingFile { get; set; }
        public CancellationTokenSource CancellationTokenSource { get; set; }
    }
}
