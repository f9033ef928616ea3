/*
 * Command describing an on-demand bridge job to enqueue: job type, optional bridge definition,
 * preview and field-computer-receive flags, file format, options and requesting user.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.JobService;
using Ixrorio.Core.Excel;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class EnqueueOnDemandBridgeJobCommand
    {
        public JobType JobType { get; set; }
        public Guid? BridgeDefinitionId { get; set; }
        public Boolean PreviewEnabled { get; set; }
        public Boolean IsFieldComputerReceive { get; set; }
        public FileFormat FileFormat { get; set; }
        /// <summary>
        /// Same dictionary shape that BridgeOnDemandOptions reads and writes.
        /// </summary>
        public IDictionary<string, BridgeOnDemandOption> OnDemandBridgeCommandOptions { get; set; }
        public Guid? UserProfileId { get; set; }
    }
}
