/*
 * Message holding one InstanceId Guid, set only by its constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class UpdateHeartbeatCommand
    {
        public Guid InstanceId { get; private set; }

        public UpdateHeartbeatCommand(Guid instanceId)
        {
            InstanceId = instanceId;
        }
    }
}
