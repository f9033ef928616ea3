/*
 * Describes one on-demand bridge run: job type, bridge definition, preview and field-computer
 * flags, file format, named options and an optional user profile.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.JobService;
using Ixrorio.Contracts.Query.Bridging.Primitives;
using Ixrorio.Core.Excel;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class OnDemandBridgeJobCommand
    {
        public JobType JobType { get; set; }
        public Guid BridgeDefinitionId { get; set; }
        public bool PreviewEnabled { get; set; }
        public bool IsFieldComputerReceive { get; set; }
        public FileFormat FileFormat { get; set; }
        /// <summary>
        /// Keys are option names, and each BridgeOnDemandOption carries an untyped value.
        /// </summary>
        public IDictionary<string, BridgeOnDemandOption> OnDemandBridgeCommandOptions { get; set; }
        public Guid? UserProfileId { get; set; }
    }
}
