/*
 * Builds a fixed catalogue of metadata keys for a set of record types nested in Lanretec. Each
 * nested class creates one MetaParentKey from a string equal to its own class name. It then
 * creates one MetaPropertyKey per property, passing that parent key and a string equal to the
 * field's own name. All keys are static readonly, so they are created once when the class's static
 * fields initialize and are read as shared values, never through instances. AsMetaParentKey
 * returns the record-level key, while the property fields name single properties under it. Within
 * each class the parent key must be declared before the property keys that read it.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Dsl;
    using Ixrorio.Core.Primitives;
    
    public partial class Lanretec
    {
        public partial class RectifierAnodeInformation {
            /// <summary>
            /// Built from a literal string, so renaming the class does not change the key. The
            /// string has to be edited by hand to stay equal to the class name, as it is in every
            /// class here.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierAnodeInformation");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, Id, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId recur with the same name strings in each of the eight Rectifier
            /// classes in this file. Only the parent key passed alongside tells them apart.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// Sits out of alphabetical order among its neighbours. That is harmless: each
            /// initializer reads only _parentKey, so the property keys have no order dependency on
            /// one another.
            /// </summary>
            public static readonly MetaPropertyKey SubFacilityInformationId = new MetaPropertyKey(_parentKey, "SubFacilityInformationId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ImpressedAnodeCurrentMaximum = new MetaPropertyKey(_parentKey, "ImpressedAnodeCurrentMaximum");
            public static readonly MetaPropertyKey ImpressedAnodeCurrentMinimum = new MetaPropertyKey(_parentKey, "ImpressedAnodeCurrentMinimum");
            public static readonly MetaPropertyKey ImpressedAnodeShuntRating = new MetaPropertyKey(_parentKey, "ImpressedAnodeShuntRating");
            public static readonly MetaPropertyKey ImpressedAnodeShuntResistance = new MetaPropertyKey(_parentKey, "ImpressedAnodeShuntResistance");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// Unlike most keys here, the name string repeats the class prefix. It still equals the
            /// field name, as every key string in this file does, so a lookup by name must use this
            /// full spelling.
            /// </summary>
            public static readonly MetaPropertyKey RectifierAnodeInformationImpressedAnodeShuntFactor = new MetaPropertyKey(_parentKey, "RectifierAnodeInformationImpressedAnodeShuntFactor");
        } // RectifierAnodeInformation
        
        /// <summary>
        /// Not partial, and holds only static members and an empty constructor, so an instance
        /// carries no state. All use goes through the static fields and AsMetaParentKey.
        /// </summary>
        public class RectifierAnodeInspection {
            /// <summary>
            /// Returns the same MetaParentKey instance on every call. _parentKey is declared below
            /// this method, but first access to the class's statics runs the field initializers, so
            /// the caller never sees the field unset.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            /// <summary>
            /// Public and empty, so new RectifierAnodeInspection() yields an object holding nothing
            /// of its own.
            /// </summary>
            public RectifierAnodeInspection() {
            } /* constructor */
            
            /// <summary>
            /// Must stay above the property keys. Static initializers run top to bottom, so a key
            /// declared above this line would be built while _parentKey was still null.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierAnodeInspection");
            /// <summary>
            /// The ten keys below all share the single parent instance created on the line above.
            /// </summary>
            public static readonly MetaPropertyKey AnodeShuntReading = new MetaPropertyKey(_parentKey, "AnodeShuntReading");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// The same name string appears in RectifierInspection and RectifierNegativeInspection.
            /// Each of those is a separate key object bound to its own class's parent.
            /// </summary>
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ImpressedAnodeCurrent = new MetaPropertyKey(_parentKey, "ImpressedAnodeCurrent");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// SubFacilityId also appears in RectifierNegativeInspection. Other classes here use
            /// SubFacilityInformationId instead, so the two spellings are not interchangeable in
            /// lookups by name.
            /// </summary>
            public static readonly MetaPropertyKey SubFacilityId = new MetaPropertyKey(_parentKey, "SubFacilityId");
        } // RectifierAnodeInspection
        
        /// <summary>
        /// Follows the same layout as the other key classes: a record-level key from
        /// AsMetaParentKey and nine property keys.
        /// </summary>
        public class RectifierCurrentDistribution {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            public RectifierCurrentDistribution() {
            } /* constructor */
            
            /// <summary>
            /// Initialized before the nine keys beneath it, which all read it during their own
            /// construction.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierCurrentDistribution");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey CurrentDistribution = new MetaPropertyKey(_parentKey, "CurrentDistribution");
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// PipelineId occurs only in this class among those in the file.
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
        } // RectifierCurrentDistribution
        
        /// <summary>
        /// Holds the largest key set in the file, forty-two property keys, all built against the
        /// one parent key declared first.
        /// </summary>
        public class RectifierInformation {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            public RectifierInformation() {
            } /* constructor */
            
            /// <summary>
            /// Its position ahead of all forty-two keys is what lets each of them receive a
            /// non-null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierInformation");
            public static readonly MetaPropertyKey ACInput = new MetaPropertyKey(_parentKey, "ACInput");
            public static readonly MetaPropertyKey ACService = new MetaPropertyKey(_parentKey, "ACService");
            /// <summary>
            /// The seven Activate keys, ActivateACPower through ActivateTapSetting, are plain names
            /// like the rest. Nothing in this file links them to similarly named
            /// RectifierInspection keys such as ACPower, KWHMeter or TapSetting.
            /// </summary>
            public static readonly MetaPropertyKey ActivateACPower = new MetaPropertyKey(_parentKey, "ActivateACPower");
            public static readonly MetaPropertyKey ActivateKWHMeter = new MetaPropertyKey(_parentKey, "ActivateKWHMeter");
            public static readonly MetaPropertyKey ActivateRectifierOutputCurrentFound = new MetaPropertyKey(_parentKey, "ActivateRectifierOutputCurrentFound");
            public static readonly MetaPropertyKey ActivateRectifierOutputVoltsFound = new MetaPropertyKey(_parentKey, "ActivateRectifierOutputVoltsFound");
            public static readonly MetaPropertyKey ActivateRevolution = new MetaPropertyKey(_parentKey, "ActivateRevolution");
            public static readonly MetaPropertyKey ActivateSecond = new MetaPropertyKey(_parentKey, "ActivateSecond");
            public static readonly MetaPropertyKey ActivateTapSetting = new MetaPropertyKey(_parentKey, "ActivateTapSetting");
            public static readonly MetaPropertyKey CokeBreezeType = new MetaPropertyKey(_parentKey, "CokeBreezeType");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey DiodeRating = new MetaPropertyKey(_parentKey, "DiodeRating");
            public static readonly MetaPropertyKey EfficiencyFilter = new MetaPropertyKey(_parentKey, "EfficiencyFilter");
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly MetaPropertyKey GroundBedType = new MetaPropertyKey(_parentKey, "GroundBedType");
            public static readonly MetaPropertyKey HoleDimension = new MetaPropertyKey(_parentKey, "HoleDimension");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastInstallationDateTime = new MetaPropertyKey(_parentKey, "LastInstallationDateTime");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey MeterKh = new MetaPropertyKey(_parentKey, "MeterKh");
            public static readonly MetaPropertyKey PowerCompany = new MetaPropertyKey(_parentKey, "PowerCompany");
            public static readonly MetaPropertyKey PowerCompanyPhoneNumber = new MetaPropertyKey(_parentKey, "PowerCompanyPhoneNumber");
            public static readonly MetaPropertyKey RatedRectifierOutputCurrent = new MetaPropertyKey(_parentKey, "RatedRectifierOutputCurrent");
            public static readonly MetaPropertyKey RatedRectifierOutputVolt = new MetaPropertyKey(_parentKey, "RatedRectifierOutputVolt");
            public static readonly MetaPropertyKey RectifierAnodeSize = new MetaPropertyKey(_parentKey, "RectifierAnodeSize");
            public static readonly MetaPropertyKey RectifierAnodeType = new MetaPropertyKey(_parentKey, "RectifierAnodeType");
            /// <summary>
            /// These three names combine this class with RectifierAnodeInformation,
            /// RectifierCurrentDistribution and RectifierNegativeInformation. Each is still an
            /// ordinary MetaPropertyKey under this class's parent, and none refers to those
            /// classes' parent keys.
            /// </summary>
            public static readonly MetaPropertyKey RectifierInformationAnodeInformation = new MetaPropertyKey(_parentKey, "RectifierInformationAnodeInformation");
            public static readonly MetaPropertyKey RectifierInformationCurrentDistribution = new MetaPropertyKey(_parentKey, "RectifierInformationCurrentDistribution");
            public static readonly MetaPropertyKey RectifierInformationNegativeInformation = new MetaPropertyKey(_parentKey, "RectifierInformationNegativeInformation");
            public static readonly MetaPropertyKey RectifierMeterNumber = new MetaPropertyKey(_parentKey, "RectifierMeterNumber");
            /// <summary>
            /// Minimum and maximum are separate keys. Nothing in this metadata ties a pair together
            /// or requires the minimum to be at most the maximum.
            /// </summary>
            public static readonly MetaPropertyKey RectifierOutputCurrentFoundMaximum = new MetaPropertyKey(_parentKey, "RectifierOutputCurrentFoundMaximum");
            public static readonly MetaPropertyKey RectifierOutputCurrentFoundMinimum = new MetaPropertyKey(_parentKey, "RectifierOutputCurrentFoundMinimum");
            public static readonly MetaPropertyKey RectifierOutputShuntFactor = new MetaPropertyKey(_parentKey, "RectifierOutputShuntFactor");
            public static readonly MetaPropertyKey RectifierOutputShuntRating = new MetaPropertyKey(_parentKey, "RectifierOutputShuntRating");
            public static readonly MetaPropertyKey RectifierOutputShuntResistance = new MetaPropertyKey(_parentKey, "RectifierOutputShuntResistance");
            /// <summary>
            /// The volts range follows the same pattern as the current range above: two independent
            /// keys.
            /// </summary>
            public static readonly MetaPropertyKey RectifierOutputVoltsFoundMaximum = new MetaPropertyKey(_parentKey, "RectifierOutputVoltsFoundMaximum");
            public static readonly MetaPropertyKey RectifierOutputVoltsFoundMinimum = new MetaPropertyKey(_parentKey, "RectifierOutputVoltsFoundMinimum");
            public static readonly MetaPropertyKey RectifierType = new MetaPropertyKey(_parentKey, "RectifierType");
            public static readonly MetaPropertyKey SecondaryTap = new MetaPropertyKey(_parentKey, "SecondaryTap");
        } // RectifierInformation
        
        /// <summary>
        /// Twenty-five property keys under one parent, returned by AsMetaParentKey in the same way
        /// as the other classes.
        /// </summary>
        public class RectifierInspection {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            /// <summary>
            /// Empty; the class keeps no per-instance data.
            /// </summary>
            public RectifierInspection() {
            } /* constructor */
            
            /// <summary>
            /// Declared ahead of every property key for the same initialization-order reason as in
            /// the other classes.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierInspection");
            public static readonly MetaPropertyKey ACPower = new MetaPropertyKey(_parentKey, "ACPower");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Efficiency = new MetaPropertyKey(_parentKey, "Efficiency");
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly MetaPropertyKey GroundBedResistance = new MetaPropertyKey(_parentKey, "GroundBedResistance");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey KWHMeter = new MetaPropertyKey(_parentKey, "KWHMeter");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey RectifierCurrentAdjusted = new MetaPropertyKey(_parentKey, "RectifierCurrentAdjusted");
            /// <summary>
            /// Like the combined names in RectifierInformation, these two are plain keys of this
            /// class. They hold no reference to RectifierAnodeInspection or
            /// RectifierNegativeInspection.
            /// </summary>
            public static readonly MetaPropertyKey RectifierInspectionAnodeInspection = new MetaPropertyKey(_parentKey, "RectifierInspectionAnodeInspection");
            public static readonly MetaPropertyKey RectifierInspectionNegativeInspection = new MetaPropertyKey(_parentKey, "RectifierInspectionNegativeInspection");
            /// <summary>
            /// The Found and Left keys come in pairs for current, shunt reading and volts. Each is
            /// an independent key with no link to its partner.
            /// </summary>
            public static readonly MetaPropertyKey RectifierOutputCurrentFound = new MetaPropertyKey(_parentKey, "RectifierOutputCurrentFound");
            public static readonly MetaPropertyKey RectifierOutputCurrentLeft = new MetaPropertyKey(_parentKey, "RectifierOutputCurrentLeft");
            public static readonly MetaPropertyKey RectifierOutputShuntReadingFound = new MetaPropertyKey(_parentKey, "RectifierOutputShuntReadingFound");
            public static readonly MetaPropertyKey RectifierOutputShuntReadingLeft = new MetaPropertyKey(_parentKey, "RectifierOutputShuntReadingLeft");
            public static readonly MetaPropertyKey RectifierOutputVoltsFound = new MetaPropertyKey(_parentKey, "RectifierOutputVoltsFound");
            public static readonly MetaPropertyKey RectifierOutputVoltsLeft = new MetaPropertyKey(_parentKey, "RectifierOutputVoltsLeft");
            public static readonly MetaPropertyKey Revolutions = new MetaPropertyKey(_parentKey, "Revolutions");
            public static readonly MetaPropertyKey Seconds = new MetaPropertyKey(_parentKey, "Seconds");
            public static readonly MetaPropertyKey TapSetting = new MetaPropertyKey(_parentKey, "TapSetting");
            /// <summary>
            /// These totals are keys of their own. This file declares no link from them to the
            /// readings held under RectifierAnodeInspection or RectifierNegativeInspection.
            /// </summary>
            public static readonly MetaPropertyKey TotalAnodeCurrent = new MetaPropertyKey(_parentKey, "TotalAnodeCurrent");
            public static readonly MetaPropertyKey TotalNegativeCurrent = new MetaPropertyKey(_parentKey, "TotalNegativeCurrent");
        } // RectifierInspection
        
        /// <summary>
        /// The smallest class here, with eight keys: the six shared record keys plus
        /// FacilityMaintenanceId and RectifierRepairCode.
        /// </summary>
        public class RectifierMaintenance {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            public RectifierMaintenance() {
            } /* constructor */
            
            /// <summary>
            /// Read by all eight keys below while they are being constructed, so it has to stay
            /// first.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierMaintenance");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// FacilityMaintenanceId appears only in this class, where the inspection classes use
            /// FacilityInspectionId instead.
            /// </summary>
            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey RectifierRepairCode = new MetaPropertyKey(_parentKey, "RectifierRepairCode");
        } // RectifierMaintenance
        
        /// <summary>
        /// Has twelve keys, in the same arrangement as RectifierAnodeInformation. Unlike that
        /// class, it is not partial and declares its own AsMetaParentKey and constructor.
        /// </summary>
        public class RectifierNegativeInformation {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            public RectifierNegativeInformation() {
            } /* constructor */
            
            /// <summary>
            /// Precedes the twelve keys that consume it; moving any of them above this line would
            /// give that key a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierNegativeInformation");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// Out of alphabetical order here too. As before, this is harmless because no key's
            /// initializer reads another key.
            /// </summary>
            public static readonly MetaPropertyKey SubFacilityInformationId = new MetaPropertyKey(_parentKey, "SubFacilityInformationId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey NegativeCurrentMax = new MetaPropertyKey(_parentKey, "NegativeCurrentMax");
            public static readonly MetaPropertyKey NegativeCurrentMin = new MetaPropertyKey(_parentKey, "NegativeCurrentMin");
            public static readonly MetaPropertyKey NegativeShuntRating = new MetaPropertyKey(_parentKey, "NegativeShuntRating");
            public static readonly MetaPropertyKey NegativeShuntResistance = new MetaPropertyKey(_parentKey, "NegativeShuntResistance");
            /// <summary>
            /// Carries the class prefix in both the field name and the string, matching the
            /// shunt-factor key in RectifierAnodeInformation.
            /// </summary>
            public static readonly MetaPropertyKey RectifierNegativeInformationShuntFactor = new MetaPropertyKey(_parentKey, "RectifierNegativeInformationShuntFactor");
        } // RectifierNegativeInformation
        
        /// <summary>
        /// Twelve keys, with Found and Left pairs for negative current and shunt reading.
        /// </summary>
        public class RectifierNegativeInspection {
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            public RectifierNegativeInspection() {
            } /* constructor */
            
            /// <summary>
            /// Initialized before the keys beneath it, which each read it once when constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierNegativeInspection");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey NegativeCurrentFound = new MetaPropertyKey(_parentKey, "NegativeCurrentFound");
            public static readonly MetaPropertyKey NegativeCurrentLeft = new MetaPropertyKey(_parentKey, "NegativeCurrentLeft");
            /// <summary>
            /// The string uses Read, while RectifierInspection uses Reading for its shunt keys. A
            /// lookup by name must use each exact spelling.
            /// </summary>
            public static readonly MetaPropertyKey NegativeShuntReadFound = new MetaPropertyKey(_parentKey, "NegativeShuntReadFound");
            public static readonly MetaPropertyKey NegativeShuntReadLeft = new MetaPropertyKey(_parentKey, "NegativeShuntReadLeft");
            public static readonly MetaPropertyKey SubFacilityId = new MetaPropertyKey(_parentKey, "SubFacilityId");
        } // RectifierNegativeInspection
        
        public partial class RegulatorMonitorInformation {
            /// <summary>
            /// Returns the class's _parentKey. Like the other accessors, it hands back one shared
            /// instance rather than creating a new key per call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            } /* AsMetaParentKey */
            
            
            /// <summary>
            /// Public and empty, matching the constructors of the other key classes.
            /// </summary>
            public RegulatorMonitorInformation() {
            } /* constructor */
        } // RegulatorMonitorInformation
    }
}
