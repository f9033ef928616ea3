/*
 * Gives six nested classes of Lanretec each a fixed set of MetaPropertyKey values. Each class
 * first builds one private MetaParentKey from a string, then builds each of its public
 * MetaPropertyKey fields from that parent and a property-name string. Callers read the fields
 * directly, and the five classes not declared partial also hand out their parent through
 * AsMetaParentKey. All values are created once by static initializers and, being readonly, are
 * never reassigned, so every caller sees the same instances; there is no other shared state and no
 * call order to follow.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Lanretec
    {
        public partial class RegulatorMonitorInformation
        {
            /// <summary>
            /// C# runs static field initializers in the order they are written, so this line must
            /// stay above the key list; placed after it, every key would be built while _parentKey
            /// is still null. The class is partial, and the language does not fix initializer order
            /// across parts, so keys built from this parent should stay in this same part.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RegulatorMonitorInformation");

            /// <summary>
            /// Each string repeats its field's name exactly, including casing such as
            /// "PRInnerValveSize", so renaming a field does not change its string and both must be
            /// edited together. Several names here mirror RegulatorMonitorInspection with an
            /// Activate prefix, for example ActivateInletPressureFound for InletPressureFound and
            /// ActivatePilotRemark for PilotRemark. Where the inspection class has one pressure key
            /// such as OutletPressureLeft, this list has a Minimum and Maximum pair, here
            /// OutletPressureLeftMinimum and OutletPressureLeftMaximum.
            /// </summary>
            public static readonly MetaPropertyKey
                ActivateFollowUp = new MetaPropertyKey(_parentKey, "ActivateFollowUp"),
                ActivateInletPressureFound = new MetaPropertyKey(_parentKey, "ActivateInletPressureFound"),
                ActivateInletPressureLeft = new MetaPropertyKey(_parentKey, "ActivateInletPressureLeft"),
                ActivateInspectionReasonRegulatorMonitor = new MetaPropertyKey(_parentKey, "ActivateInspectionReasonRegulatorMonitor"),
                ActivateInspectionType = new MetaPropertyKey(_parentKey, "ActivateInspectionType"),
                ActivateOutletPressureFound = new MetaPropertyKey(_parentKey, "ActivateOutletPressureFound"),
                ActivateOutletPressureLeft = new MetaPropertyKey(_parentKey, "ActivateOutletPressureLeft"),
                ActivatePilotInspected = new MetaPropertyKey(_parentKey, "ActivatePilotInspected"),
                ActivatePilotRemark = new MetaPropertyKey(_parentKey, "ActivatePilotRemark"),
                ActivateSetPressure = new MetaPropertyKey(_parentKey, "ActivateSetPressure"),
                ActivateSlotNumberDownstream = new MetaPropertyKey(_parentKey, "ActivateSlotNumberDownstream"),
                ActivateSlotNumberUpstream = new MetaPropertyKey(_parentKey, "ActivateSlotNumberUpstream"),
                ComponentChange = new MetaPropertyKey(_parentKey, "ComponentChange"),
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                InletPressureFoundMaximum = new MetaPropertyKey(_parentKey, "InletPressureFoundMaximum"),
                InletPressureFoundMinimum = new MetaPropertyKey(_parentKey, "InletPressureFoundMinimum"),
                InletPressureLeftMaximum = new MetaPropertyKey(_parentKey, "InletPressureLeftMaximum"),
                InletPressureLeftMinimum = new MetaPropertyKey(_parentKey, "InletPressureLeftMinimum"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                LineMAOP = new MetaPropertyKey(_parentKey, "LineMAOP"),
                MaxCapacity = new MetaPropertyKey(_parentKey, "MaxCapacity"),
                OutletPressureFoundMaximum = new MetaPropertyKey(_parentKey, "OutletPressureFoundMaximum"),
                OutletPressureFoundMinimum = new MetaPropertyKey(_parentKey, "OutletPressureFoundMinimum"),
                OutletPressureLeftMaximum = new MetaPropertyKey(_parentKey, "OutletPressureLeftMaximum"),
                OutletPressureLeftMinimum = new MetaPropertyKey(_parentKey, "OutletPressureLeftMinimum"),
                PilotControllerInOverride = new MetaPropertyKey(_parentKey, "PilotControllerInOverride"),
                PilotControllerMake = new MetaPropertyKey(_parentKey, "PilotControllerMake"),
                PilotControllerSerialNumber = new MetaPropertyKey(_parentKey, "PilotControllerSerialNumber"),
                PilotControllerTypeOrModel = new MetaPropertyKey(_parentKey, "PilotControllerTypeOrModel"),
                PressureRating = new MetaPropertyKey(_parentKey, "PressureRating"),
                PrimaryUnit = new MetaPropertyKey(_parentKey, "PrimaryUnit"),
                PRInnerValveSize = new MetaPropertyKey(_parentKey, "PRInnerValveSize"),
                PRInnerValveType = new MetaPropertyKey(_parentKey, "PRInnerValveType"),
                RegulatorFunction = new MetaPropertyKey(_parentKey, "RegulatorFunction"),
                RegulatorMAOP = new MetaPropertyKey(_parentKey, "RegulatorMAOP"),
                RegulatorMonitorInformationActivateCylinderLeakTest = new MetaPropertyKey(_parentKey, "RegulatorMonitorInformationActivateCylinderLeakTest"),
                RegulatorMonitorInformationPistonSize = new MetaPropertyKey(_parentKey, "RegulatorMonitorInformationPistonSize"),
                RegulatorMonitorInformationValveTravel = new MetaPropertyKey(_parentKey, "RegulatorMonitorInformationValveTravel"),
                RegulatorSize = new MetaPropertyKey(_parentKey, "RegulatorSize"),
                RegulatorType = new MetaPropertyKey(_parentKey, "RegulatorType"),
                SetPressureMaximum = new MetaPropertyKey(_parentKey, "SetPressureMaximum"),
                SetPressureMinimum = new MetaPropertyKey(_parentKey, "SetPressureMinimum");
        }

        /// <summary>
        /// Holds the keys under the "RegulatorMonitorInspection" parent. It follows the same layout
        /// as the class above, but uses FacilityInspectionId where the information classes use
        /// FacilityInformationId.
        /// </summary>
        public class RegulatorMonitorInspection
        {
            /// <summary>
            /// Declared before the key list for the same initialization-order reason as the parent
            /// key above. The string matches the class name, as it does in the other five classes.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RegulatorMonitorInspection");

            /// <summary>
            /// Six names recur in every class of this file: CreatedDateTime, CreatedUserProfileId,
            /// Id, IsDeleted, LastUpdateDateTime and LastUserProfileId. Each class builds them from
            /// its own parent, so Id here and Id in RegulatorMonitorMaintenance are separate
            /// objects made from different parents. Three names carry the class name as a prefix:
            /// RegulatorMonitorInspectionCylinderLeakTest, RegulatorMonitorInspectionInspectionType
            /// and RegulatorMonitorInspectionSetPressure. Their strings keep that prefix as well.
            /// </summary>
            public static readonly MetaPropertyKey
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId"),
                FollowUp = new MetaPropertyKey(_parentKey, "FollowUp"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                InletPressureFound = new MetaPropertyKey(_parentKey, "InletPressureFound"),
                InletPressureLeft = new MetaPropertyKey(_parentKey, "InletPressureLeft"),
                InspectionReasonRegulatorMonitor = new MetaPropertyKey(_parentKey, "InspectionReasonRegulatorMonitor"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                OutletPressureFound = new MetaPropertyKey(_parentKey, "OutletPressureFound"),
                OutletPressureLeft = new MetaPropertyKey(_parentKey, "OutletPressureLeft"),
                PilotInspected = new MetaPropertyKey(_parentKey, "PilotInspected"),
                PilotRemark = new MetaPropertyKey(_parentKey, "PilotRemark"),
                RegulatorMonitorInspectionCylinderLeakTest = new MetaPropertyKey(_parentKey, "RegulatorMonitorInspectionCylinderLeakTest"),
                RegulatorMonitorInspectionInspectionType = new MetaPropertyKey(_parentKey, "RegulatorMonitorInspectionInspectionType"),
                RegulatorMonitorInspectionSetPressure = new MetaPropertyKey(_parentKey, "RegulatorMonitorInspectionSetPressure"),
                SlotNumberDownstream = new MetaPropertyKey(_parentKey, "SlotNumberDownstream"),
                SlotNumberUpstream = new MetaPropertyKey(_parentKey, "SlotNumberUpstream");

            /// <summary>
            /// Lets callers get the parent that every key above was built from without exposing the
            /// private field.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                // Returns the readonly field rather than building a new MetaParentKey, so every
                // call yields the same instance that the static initializer created.
                return _parentKey;
            }
        }

        /// <summary>
        /// Has the smallest key set in the file besides ReliefValveMaintenance. It holds the six
        /// shared audit-style names, FacilityMaintenanceId, and two names specific to this class.
        /// </summary>
        public class RegulatorMonitorMaintenance
        {
            /// <summary>
            /// Declared before the keys below because they read it while the static initializers
            /// run. If it were moved down, they would receive null.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RegulatorMonitorMaintenance");

            /// <summary>
            /// The two names specific to this class are PressureControlRecalculation and
            /// PressureRegulatorRepairCode. The rest match ReliefValveMaintenance name for name,
            /// but are built from a different parent.
            /// </summary>
            public static readonly MetaPropertyKey
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                PressureControlRecalculation = new MetaPropertyKey(_parentKey, "PressureControlRecalculation"),
                PressureRegulatorRepairCode = new MetaPropertyKey(_parentKey, "PressureRegulatorRepairCode");

            /// <summary>
            /// Returns the same cached parent instance on every call, exactly as the other classes'
            /// AsMetaParentKey methods do.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        /// <summary>
        /// Holds the largest key list in the file, under the "ReliefValveInformation" parent. It
        /// pairs with ReliefValveInspection in the same way that RegulatorMonitorInformation pairs
        /// with RegulatorMonitorInspection.
        /// </summary>
        public class ReliefValveInformation
        {
            /// <summary>
            /// Must come before the key list that follows. Static initializers run in textual
            /// order, and each key reads this field when it is built.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ReliefValveInformation");

            /// <summary>
            /// Several Activate names here match ReliefValveInspection keys, for example
            /// ActivateWeepHoleOpen and WeepHoleOpen, or ActivateRingSealCondition and
            /// RingSealCondition. PressureChangedFrom, PressureChangedTo and
            /// SetPressureatInspection appear here as Minimum and Maximum pairs. The lowercase "at"
            /// in names such as CapacityatSetPressure is part of the string and must be kept
            /// exactly. Four names carry the class name as a prefix, and their strings keep it too.
            /// </summary>
            public static readonly MetaPropertyKey
                ActivateInletLocked = new MetaPropertyKey(_parentKey, "ActivateInletLocked"),
                ActivateInspectionReasonReliefValve = new MetaPropertyKey(_parentKey, "ActivateInspectionReasonReliefValve"),
                ActivatePressureChanged = new MetaPropertyKey(_parentKey, "ActivatePressureChanged"),
                ActivatePressureChangedFrom = new MetaPropertyKey(_parentKey, "ActivatePressureChangedFrom"),
                ActivatePressureChangedTo = new MetaPropertyKey(_parentKey, "ActivatePressureChangedTo"),
                ActivateReliefValveMeterLocation = new MetaPropertyKey(_parentKey, "ActivateReliefValveMeterLocation"),
                ActivateRingSealCondition = new MetaPropertyKey(_parentKey, "ActivateRingSealCondition"),
                ActivateSetpointVerification = new MetaPropertyKey(_parentKey, "ActivateSetpointVerification"),
                ActivateSetPressureatInspection = new MetaPropertyKey(_parentKey, "ActivateSetPressureatInspection"),
                ActivateValveDisassembled = new MetaPropertyKey(_parentKey, "ActivateValveDisassembled"),
                ActivateVentCleaned = new MetaPropertyKey(_parentKey, "ActivateVentCleaned"),
                ActivateWeepHoleOpen = new MetaPropertyKey(_parentKey, "ActivateWeepHoleOpen"),
                CapacityatSetPressure = new MetaPropertyKey(_parentKey, "CapacityatSetPressure"),
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                InletFigureNumber = new MetaPropertyKey(_parentKey, "InletFigureNumber"),
                InletSize = new MetaPropertyKey(_parentKey, "InletSize"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                IsolatingValveSecurity = new MetaPropertyKey(_parentKey, "IsolatingValveSecurity"),
                IsolatingValveSize = new MetaPropertyKey(_parentKey, "IsolatingValveSize"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                OrificeSize = new MetaPropertyKey(_parentKey, "OrificeSize"),
                OutletSize = new MetaPropertyKey(_parentKey, "OutletSize"),
                PressureChangedFromMaximum = new MetaPropertyKey(_parentKey, "PressureChangedFromMaximum"),
                PressureChangedFromMinimum = new MetaPropertyKey(_parentKey, "PressureChangedFromMinimum"),
                PressureChangedToMaximum = new MetaPropertyKey(_parentKey, "PressureChangedToMaximum"),
                PressureChangedToMinimum = new MetaPropertyKey(_parentKey, "PressureChangedToMinimum"),
                RatedMAOP = new MetaPropertyKey(_parentKey, "RatedMAOP"),
                ReliefValveInformationActivateCylinderLeakTest = new MetaPropertyKey(_parentKey, "ReliefValveInformationActivateCylinderLeakTest"),
                ReliefValveInformationPistonSize = new MetaPropertyKey(_parentKey, "ReliefValveInformationPistonSize"),
                ReliefValveInformationSetPressure = new MetaPropertyKey(_parentKey, "ReliefValveInformationSetPressure"),
                ReliefValveInformationValveTravel = new MetaPropertyKey(_parentKey, "ReliefValveInformationValveTravel"),
                ReliefValveLocation = new MetaPropertyKey(_parentKey, "ReliefValveLocation"),
                ReliefValveSize = new MetaPropertyKey(_parentKey, "ReliefValveSize"),
                ReliefValveType = new MetaPropertyKey(_parentKey, "ReliefValveType"),
                RVInnerValveSize = new MetaPropertyKey(_parentKey, "RVInnerValveSize"),
                RVInnerValveType = new MetaPropertyKey(_parentKey, "RVInnerValveType"),
                SeatMaterial = new MetaPropertyKey(_parentKey, "SeatMaterial"),
                SetPressureatInspectionMaximum = new MetaPropertyKey(_parentKey, "SetPressureatInspectionMaximum"),
                SetPressureatInspectionMinimum = new MetaPropertyKey(_parentKey, "SetPressureatInspectionMinimum"),
                SpringColor = new MetaPropertyKey(_parentKey, "SpringColor"),
                SpringNumber = new MetaPropertyKey(_parentKey, "SpringNumber"),
                SpringRange = new MetaPropertyKey(_parentKey, "SpringRange"),
                ValveSpring = new MetaPropertyKey(_parentKey, "ValveSpring");

            /// <summary>
            /// Returns the static parent field directly, so repeated calls share one instance and
            /// allocate nothing.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        /// <summary>
        /// Holds the keys under the "ReliefValveInspection" parent. Most of its names also appear
        /// in ReliefValveInformation with an Activate prefix.
        /// </summary>
        public class ReliefValveInspection
        {
            /// <summary>
            /// Kept ahead of the keys that are built from it, so that it is already assigned when
            /// they run.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ReliefValveInspection");

            /// <summary>
            /// PressureChanged, PressureChangedFrom and PressureChangedTo are separate keys.
            /// ReliefValveInformation likewise keeps ActivatePressureChanged separate from its From
            /// and To variants. ReliefValveInspectionCylinderLeakTest keeps the class-name prefix
            /// both in the field and in its string.
            /// </summary>
            public static readonly MetaPropertyKey
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                InletLocked = new MetaPropertyKey(_parentKey, "InletLocked"),
                InspectionReasonReliefValve = new MetaPropertyKey(_parentKey, "InspectionReasonReliefValve"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                PressureChanged = new MetaPropertyKey(_parentKey, "PressureChanged"),
                PressureChangedFrom = new MetaPropertyKey(_parentKey, "PressureChangedFrom"),
                PressureChangedTo = new MetaPropertyKey(_parentKey, "PressureChangedTo"),
                ReliefValveInspectionCylinderLeakTest = new MetaPropertyKey(_parentKey, "ReliefValveInspectionCylinderLeakTest"),
                ReliefValveMeterLocation = new MetaPropertyKey(_parentKey, "ReliefValveMeterLocation"),
                RingSealCondition = new MetaPropertyKey(_parentKey, "RingSealCondition"),
                SetpointVerification = new MetaPropertyKey(_parentKey, "SetpointVerification"),
                SetPressureatInspection = new MetaPropertyKey(_parentKey, "SetPressureatInspection"),
                ValveDisassembled = new MetaPropertyKey(_parentKey, "ValveDisassembled"),
                VentCleaned = new MetaPropertyKey(_parentKey, "VentCleaned"),
                WeepHoleOpen = new MetaPropertyKey(_parentKey, "WeepHoleOpen");

            /// <summary>
            /// Gives out the same parent instance that the keys above were constructed with, on
            /// every call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        /// <summary>
        /// Has the same shape as RegulatorMonitorMaintenance, with its own parent and two names
        /// specific to relief valves.
        /// </summary>
        public class ReliefValveMaintenance
        {
            /// <summary>
            /// As in every class here, this parent field is declared first so that it exists before
            /// the keys below are built.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ReliefValveMaintenance");

            /// <summary>
            /// ReliefValveRecalculation and ReliefValveRepairCode take the place of
            /// PressureControlRecalculation and PressureRegulatorRepairCode. The other seven names
            /// are identical to RegulatorMonitorMaintenance, but these keys are built from the
            /// "ReliefValveMaintenance" parent.
            /// </summary>
            public static readonly MetaPropertyKey
                CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime"),
                CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId"),
                FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId"),
                Id = new MetaPropertyKey(_parentKey, "Id"),
                IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted"),
                LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime"),
                LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId"),
                ReliefValveRecalculation = new MetaPropertyKey(_parentKey, "ReliefValveRecalculation"),
                ReliefValveRepairCode = new MetaPropertyKey(_parentKey, "ReliefValveRepairCode");

            /// <summary>
            /// Returns the cached readonly parent, so callers across the program all share this
            /// single instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
