/*
 * Receive request with a cancellation source and a map from survey Guid to survey name; both are
 * null unless set.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudFieldComputerRecieveFromSurveyManagerCommand
    {
        public CancellationTokenSource CancellationTokenSource { get; set; }
        public Dictionary<Guid, string> SurveyIdNameMap { get; set; }
    }
}
