/*
 * Derives job-service status from heartbeat age, and checks an activation key.
 */
using System;
using Ixrorio.Core.ActivationKeys;

namespace Ixrorio.Contracts.Domain.JobService
{
    public static class JobServiceHelper
    {
        public const int HeartbeatIntervalSeconds = 5;

        public static JobServiceStatus DetermineStatus(DateTime heartbeatRecordedOn, DateTime now)
        {
            // Allows two heartbeat intervals, 10 seconds; a heartbeat 9 seconds old is Running,
            // one exactly 10 seconds old is not.
            DateTime lastAllowed = now.Subtract(TimeSpan.FromSeconds(HeartbeatIntervalSeconds * 2));

            return heartbeatRecordedOn > lastAllowed ? JobServiceStatus.Running : JobServiceStatus.NotRunning;
        }

        public static bool LicenseIsValid(string activationKey)
        {
            ActivationKey key;
            // Short-circuits, so key is read only after TryValidate succeeds.
            return ActivationKey.TryValidate(activationKey, out key) && key.BridgeService;
        }
    }
}
