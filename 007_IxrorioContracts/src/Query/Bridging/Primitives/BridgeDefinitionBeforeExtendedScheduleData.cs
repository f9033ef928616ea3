/*
 * Carries a bridge definition whose import and export schedules are each an interval plus a time
 * of day, along with its data items, external data items and on-demand options. The constructor
 * sets both item arrays to empty arrays, so they can be enumerated without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.Primitives;


namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    /// <summary>
    /// KnownType tells the data contract serializer about extra types, here string arrays and two
    /// survey types, that it may meet inside members whose declared type does not name them.
    /// </summary>
    [KnownType(typeof(string[]))]
    [KnownType(typeof(FieldComputerReceiveSurveyAssignment))]
    [KnownType(typeof(UpdatedSurveyValues))]
    public class BridgeDefinitionBeforeExtendedScheduleData
    {
        public BridgeDefinitionBeforeExtendedScheduleData()
        {
            DataItems = new BridgeDataItemData[0];
            ExternalDataItems = new ExternalDataItemData[0]; 
        }

        public Guid Id { get; set; }

        public string ExternalSystem { get; set; }

        public TransferMethod TransferMethod { get; set; }

        /// <summary>
        /// Import and export are scheduled independently, each with its own flag, interval and time
        /// of day.
        /// </summary>
        public bool IsImportScheduled { get; set; }
        public bool IsExportScheduled { get; set; }

        public ExportMode ExportMode { get; set; }

        public bool ReindexAfterImport { get; set; }

        public string Filter { get; set; }

        public bool UseFacilityKey { get; set; }

        public BridgeAccessLevel AccessLevel { get; set; }
        public Guid? UserProfileId { get; set; }
        public Guid? LastUpdatedUserProfileId { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }

        public TimeInterval ImportTimeInterval { get; set; }

        public TimeSpan ImportTimeOfDay { get; set; }

        public TimeInterval ExportTimeInterval { get; set; }

        public TimeSpan ExportTimeOfDay { get; set; }

        public bool HasNewFacilities { get; set; }

        public BridgeDataItemData[] DataItems { get; set; }

        public bool BullhornAssignAnnualSurvey { get; set; }

        public bool BullhornAssignPeriodicSurvey { get; set; }

        public bool RenameImportFile { get; set; }

        public string ApiToken { get; set; }

        public ExternalDataItemData[] ExternalDataItems { get; set; }

        /// <summary>
        /// The constructor leaves this dictionary null, so readers have to allow for a missing set
        /// of options.
        /// </summary>
        public IDictionary<string, Domain.Bridging.Commands.BridgeOnDemandOption> OnDemandOptions { get; set; }

    }
}
