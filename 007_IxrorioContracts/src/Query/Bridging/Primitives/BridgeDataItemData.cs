/*
 * Describes one data item of a bridge definition: its facility type, data level, file names,
 * filter, survey-assignment flags and the column mappings held in Maps. AddMapping checks the key
 * flags, then appends a BridgeMapData built from the given columns. SetSurveyAssignmentOptions
 * reads an on-demand option dictionary and fills in either explicit survey values or the
 * auto-assign flags. AddMapping replaces Maps with a new array on each call instead of editing it
 * in place. The three private helpers turn loosely typed option values into Guid?, int? and
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Domain.Bridging.Commands;
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BridgeDataItemData
    {
        /// <summary>
        /// A new item gets a fresh random Id and an empty Maps array, so AddMapping can run LINQ
        /// over Maps straight away.
        /// </summary>
        public BridgeDataItemData()
        {
            Id = Guid.NewGuid();
            Maps = new BridgeMapData[0];
        }

        public Guid Id { get; set; }

        public Guid BridgeDefinitionId { get; set; }

        public string FacilityType { get; set; }

        public string DataLevel { get; set; }

        public string ToIXRORIOFilename { get; set; }

        public string FromIXRORIOFilename { get; set; }

        public bool AssignAnnualSurvey { get; set; }

        public bool AssignPeriodicSurvey { get; set; }

        public bool CreateNewRecordForEachRecord { get; set; }

        public string Filter { get; set; }

        public BridgeMapData[] Maps { get; set; }

        public bool IsFieldComputerImport { get; set; }

        public Guid? AnnualSurvey { get; set; }

        public string PeriodicSurvey { get; set; }

        public int? PeriodicSurveyYear { get; set; }

        public void AddMapping(string externalColumn, MetaPropertyKey internalColumn, PickListRepresentation pickListRepresentation,
            ImportVoltageConversion importVoltageConversion, bool isFacilityKey = false, bool isSubFacilityKey = false, bool isFacilityMaintenanceKey = false)
        {
            // SingleOrDefault throws InvalidOperationException if Maps already holds two
            // facility-key mappings; with none it yields null.
            var existingFacilityKey = Maps.SingleOrDefault(x => x.IsFacilityKey);

            if (isFacilityKey && existingFacilityKey != null)
            {
                throw new IxrorioException(
                    "Only one FacilityKey column is allowed per DataItem definition. {0} is already set as FacilityKey column and {1} also have the flag set to true",
                    existingFacilityKey.ExternalColumn, externalColumn);
            }

            // Counts the true flags. For example, isFacilityKey and isSubFacilityKey both true
            // gives 2 and throws. The duplicate facility-key check above runs first, so its
            // message wins when both rules are broken.
            if (new[] { isFacilityKey, isSubFacilityKey, isFacilityMaintenanceKey }.Count(x => x) > 1)
            {
                throw new IxrorioException("Mapping cannot be more than one key type.");
            }

            // Copies into a list, appends and writes back a new array, so a caller still holding
            // the old Maps array does not see the new mapping. The new map's Id, BridgeDataItemId
            // and MappedItemOrder are left at their defaults here.
            var existing = Maps.ToList();

            existing.Add(new BridgeMapData()
            {
                InternalColumn = internalColumn.ToMetaPropertyKeyToken(),
                ExternalColumn = externalColumn,
                PickListRepresentation = pickListRepresentation,
                ImportVoltageConversion = importVoltageConversion,
                IsFacilityKey = isFacilityKey,
                IsSubFacilityKey = isSubFacilityKey,
                IsFacilityMaintenanceKey = isFacilityMaintenanceKey
            });

            Maps = existing.ToArray();
        }

        public void SetSurveyAssignmentOptions(IDictionary<string, BridgeOnDemandOption> options)
        {
            // A null dictionary leaves every survey field unchanged.
            if (options == null)
            {
                return;
            }
            var option = (FieldComputerReceiveSurveyAssignment)
                BridgeOnDemandOptions.GetOption(options, o => o.FieldComputerReceiveSurveyAssignment);

            switch (option)
            {
                // Manual assignment stores the chosen annual survey, periodic survey and year, and
                // turns both auto-assign flags off.
                case FieldComputerReceiveSurveyAssignment.ManualAssignment:
                    AnnualSurvey = AsNullableGuid(BridgeOnDemandOptions.GetOption(options, o => o.SelectedSurveyItem));
                    // A missing periodic survey becomes an empty string rather than null.
                    PeriodicSurvey = NullToEmptyString(BridgeOnDemandOptions.GetOption(options, o => o.SelectedPeriodicSurveyItem));
                    PeriodicSurveyYear = AsNullableInt(BridgeOnDemandOptions.GetOption(options, o => o.SelectedPeriodicSurveyYearItem));

                    AssignAnnualSurvey = false;
                    AssignPeriodicSurvey = false;
                    break;
                // UseRecorded clears both auto-assign flags and leaves AnnualSurvey,
                // PeriodicSurvey and PeriodicSurveyYear as they were.
                case FieldComputerReceiveSurveyAssignment.UseRecorded:
                    AssignAnnualSurvey = false;
                    AssignPeriodicSurvey = false;
                    break;
                // Any other assignment mode takes both auto-assign flags straight from the
                // options; the casts to bool need those options to hold boolean values.
                default:
                    AssignAnnualSurvey = (bool)BridgeOnDemandOptions.GetOption(options, o => o.AutoAssignSurvey);
                    AssignPeriodicSurvey = (bool)BridgeOnDemandOptions.GetOption(options, o => o.AutoAssignPeriodicSurveyAndYear);
                    break;
            }
        }

        private Guid? AsNullableGuid(object o)
        {
            // Goes through ToString, so either a boxed Guid or a string in a Guid format parses;
            // other text makes Guid.Parse throw FormatException.
            return (o != null) ? (Guid?)Guid.Parse(o.ToString()) : null;
        }

        private int? AsNullableInt(object o)
        {
            // For example, "12" gives 12; non-numeric text throws FormatException and a number
            // beyond the int range throws OverflowException.
            return (o != null) ? (int?)int.Parse(o.ToString()) : null;
        }

        private string NullToEmptyString(object value)
        {
            return value != null ? value.ToString() : string.Empty;
        }
    }
}
