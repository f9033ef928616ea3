/*
 * Message holding one InstanceId Guid, set only by its constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class AttachAsJobsServiceInstanceCommand
    {
        public Guid InstanceId { get; private set; }

        public AttachAsJobsServiceInstanceCommand(Guid instanceId)
        {
            InstanceId = instanceId;
        }
    }
}
