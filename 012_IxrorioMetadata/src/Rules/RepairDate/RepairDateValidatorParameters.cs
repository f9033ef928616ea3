/*
 * Carries the three repair dates, found, initiated and corrected, each paired with the property
 * key used to caption its warnings. A null found or corrected date skips that date's own checks,
 * and a null date used as the other side of a comparison raises nothing.
 */
using System;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class RepairDateValidatorParameters
    {
        public Core.Primitives.MetaPropertyKey RepairFoundDatePropertyKey { get; set; }
        public DateTime? RepairFoundDate { get; set; }
        public Core.Primitives.MetaPropertyKey RepairInitiatedDatePropertyKey { get; set; }
        public DateTime? RepairInitiatedDate { get; set; }
        public Core.Primitives.MetaPropertyKey RepairCorrectedDatePropertyKey { get; set; }
        public DateTime? RepairCorrectedDate { get; set; }

        /// <summary>
        /// Arguments arrive in found, initiated, corrected order. The properties have public
        /// setters, so callers may change them after construction.
        /// </summary>
        public RepairDateValidatorParameters
        (
            Core.Primitives.MetaPropertyKey repairFoundDatePropertyKey,
            DateTime? repairFoundDate,
            Core.Primitives.MetaPropertyKey repairInitiatedDatePropertyKey,
            DateTime? repairInitiatedDate,
            Core.Primitives.MetaPropertyKey repairCorrectedDatePropertyKey,
            DateTime? repairCorrectedDate)
        {
            RepairInitiatedDatePropertyKey = repairInitiatedDatePropertyKey;
            RepairInitiatedDate = repairInitiatedDate;
            RepairFoundDatePropertyKey = repairFoundDatePropertyKey;
            RepairFoundDate = repairFoundDate;
            RepairCorrectedDatePropertyKey = repairCorrectedDatePropertyKey;
            RepairCorrectedDate = repairCorrectedDate;
        }
    }
}
