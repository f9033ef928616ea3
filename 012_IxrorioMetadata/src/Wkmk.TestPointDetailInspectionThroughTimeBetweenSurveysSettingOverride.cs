/*
 * Defines fixed metadata keys for six types, each a class nested in Wkmk. In each class, one
 * static MetaParentKey is built from the type's name. A run of static MetaPropertyKey fields is
 * then built from that parent key and a property name string. All keys are created once, when
 * their class's static fields are initialized in textual order, so the parent key is in place
 * before any property key reads it. Every class here except TestPointDetailInspection has an
 * AsMetaParentKey accessor, and TimeBetweenSurveysSettingOverride adds only that accessor.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Metadata;
    using Ixrorio.Core.Primitives;

    public partial class Wkmk
    {
        public partial class TestPointDetailInspection
        {
            /// <summary>
            /// This private parent key is shared by every property key in this class. It has to
            /// stay above them: static field initializers run in textual order, so a property key
            /// declared before it would be built while it is still null.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("TestPointDetailInspection");

            /// <summary>
            /// Each property key joins the shared parent key with a literal name. The key receives
            /// the string, not the field identifier, so renaming the field leaves the key's name
            /// unchanged, while editing the string changes it.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey CompensationRunId = new MetaPropertyKey(_parentKey, "CompensationRunId");

            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");

            /// <summary>
            /// Id, CreatedDateTime, IsDeleted and the other fields that recur across these classes
            /// are separate objects in each class, because each is built with its own class's
            /// parent key.
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey IsGpsTime = new MetaPropertyKey(_parentKey, "IsGpsTime");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly MetaPropertyKey SubFacilityId = new MetaPropertyKey(_parentKey, "SubFacilityId");

            /// <summary>
            /// Compliance and ComplianceInheritedValue are two independent keys here. No link
            /// between the value and its inherited form is expressed in this class.
            /// </summary>
            public static readonly MetaPropertyKey Compliance = new MetaPropertyKey(_parentKey, "Compliance");

            public static readonly MetaPropertyKey ComplianceInheritedValue = new MetaPropertyKey(_parentKey, "ComplianceInheritedValue");

            public static readonly MetaPropertyKey OnReading = new MetaPropertyKey(_parentKey, "OnReading");

            public static readonly MetaPropertyKey OffReading = new MetaPropertyKey(_parentKey, "OffReading");

            public static readonly MetaPropertyKey OnReadingDateTime = new MetaPropertyKey(_parentKey, "OnReadingDateTime");

            public static readonly MetaPropertyKey OffReadingDateTime = new MetaPropertyKey(_parentKey, "OffReadingDateTime");

            /// <summary>
            /// Latitude and Longitude are declared as two separate keys, not as one combined
            /// position key.
            /// </summary>
            public static readonly MetaPropertyKey Latitude = new MetaPropertyKey(_parentKey, "Latitude");

            public static readonly MetaPropertyKey Longitude = new MetaPropertyKey(_parentKey, "Longitude");

            /// <summary>
            /// The on and off sides each have four keys: the reading, its date time, an
            /// uncompensated reading and a delta. Nothing here derives one from another. This class
            /// spells it Uncompensated, not the UnCompensated used in TestPointInspection.
            /// </summary>
            public static readonly MetaPropertyKey UncompensatedOnReading = new MetaPropertyKey(_parentKey, "UncompensatedOnReading");

            public static readonly MetaPropertyKey UncompensatedOffReading = new MetaPropertyKey(_parentKey, "UncompensatedOffReading");

            public static readonly MetaPropertyKey OnReadingDelta = new MetaPropertyKey(_parentKey, "OnReadingDelta");

            public static readonly MetaPropertyKey OffReadingDelta = new MetaPropertyKey(_parentKey, "OffReadingDelta");

        }

        /// <summary>
        /// These keys sit under a parent named TestPointInspection, the largest set here. Its
        /// fields fall into families: _ReadOnly pairs, distance from criteria in four units, min,
        /// max and average values, AC and DC coupon readings, graph keys and uncompensated mirrors.
        /// </summary>
        public class TestPointInspection
        {
            /// <summary>
            /// This is the public route to the private parent key. Because it reads a static field,
            /// the class's static initializers, all the property key fields included, have run by
            /// the time it returns.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                // The field is static readonly and set once, so each call returns the same
                // instance.
                return _parentKey;
            }
            /// <summary>
            /// The accessor above may sit anywhere in the class. This field, however, must come
            /// before the property keys, because their initializers read it in declaration order.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("TestPointInspection");

            public static readonly MetaPropertyKey AveragePS = new MetaPropertyKey(_parentKey, "AveragePS");

            public static readonly MetaPropertyKey CasingIRF = new MetaPropertyKey(_parentKey, "CasingIRF");

            /// <summary>
            /// CasingPs_ReadOnly and CasingPs are distinct keys with distinct names. The same
            /// _ReadOnly pairing recurs for ForeignPs, InsulatorPs, TestPointInspectionACPS and
            /// TestPointInspectionStructurePs, giving five pairs in all.
            /// </summary>
            public static readonly MetaPropertyKey CasingPs_ReadOnly = new MetaPropertyKey(_parentKey, "CasingPs_ReadOnly");

            public static readonly MetaPropertyKey CasingPs = new MetaPropertyKey(_parentKey, "CasingPs");

            public static readonly MetaPropertyKey CasingStatus = new MetaPropertyKey(_parentKey, "CasingStatus");

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// SurveyCycleOn and SurveyCycleOff, like OnOffSynced and OnOffMethod further down, are
            /// single independent keys. Nothing here groups the on and off settings together.
            /// </summary>
            public static readonly MetaPropertyKey SurveyCycleOn = new MetaPropertyKey(_parentKey, "SurveyCycleOn");

            public static readonly MetaPropertyKey SurveyCycleOff = new MetaPropertyKey(_parentKey, "SurveyCycleOff");

            public static readonly MetaPropertyKey SurveyMethod = new MetaPropertyKey(_parentKey, "SurveyMethod");

            public static readonly MetaPropertyKey OnOffSynced = new MetaPropertyKey(_parentKey, "OnOffSynced");

            public static readonly MetaPropertyKey EffectiveIRCorrection = new MetaPropertyKey(_parentKey, "EffectiveIRCorrection");

            public static readonly MetaPropertyKey EffectiveIRCorrectionDateTime = new MetaPropertyKey(_parentKey, "EffectiveIRCorrectionDateTime");

            public static readonly MetaPropertyKey EffectiveNativeDateTime = new MetaPropertyKey(_parentKey, "EffectiveNativeDateTime");

            public static readonly MetaPropertyKey EffectiveStructureIRF = new MetaPropertyKey(_parentKey, "EffectiveStructureIRF");

            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");

            /// <summary>
            /// Distance-from-criteria keys come in feet, meters, miles and kilometers. Each unit
            /// has an above and a below value plus an IRF form of each, giving sixteen keys; the
            /// miles and kilometers ones are declared further down. Nothing here converts between
            /// units, so each unit has its own key.
            /// </summary>
            public static readonly MetaPropertyKey FeetAboveCriteria = new MetaPropertyKey(_parentKey, "FeetAboveCriteria");

            public static readonly MetaPropertyKey FeetAboveCriteriaIRF = new MetaPropertyKey(_parentKey, "FeetAboveCriteriaIRF");

            public static readonly MetaPropertyKey FeetBelowCriteria = new MetaPropertyKey(_parentKey, "FeetBelowCriteria");

            public static readonly MetaPropertyKey FeetBelowCriteriaIRF = new MetaPropertyKey(_parentKey, "FeetBelowCriteriaIRF");

            public static readonly MetaPropertyKey MetersAboveCriteria = new MetaPropertyKey(_parentKey, "MetersAboveCriteria");

            public static readonly MetaPropertyKey MetersAboveCriteriaIRF = new MetaPropertyKey(_parentKey, "MetersAboveCriteriaIRF");

            public static readonly MetaPropertyKey MetersBelowCriteria = new MetaPropertyKey(_parentKey, "MetersBelowCriteria");

            public static readonly MetaPropertyKey MetersBelowCriteriaIRF = new MetaPropertyKey(_parentKey, "MetersBelowCriteriaIRF");

            public static readonly MetaPropertyKey ForeignIRF = new MetaPropertyKey(_parentKey, "ForeignIRF");

            public static readonly MetaPropertyKey ForeignIRForeignPSForeignIRF = new MetaPropertyKey(_parentKey, "ForeignIRForeignPSForeignIRF");

            public static readonly MetaPropertyKey ForeignPs_ReadOnly = new MetaPropertyKey(_parentKey, "ForeignPs_ReadOnly");

            public static readonly MetaPropertyKey ForeignPs = new MetaPropertyKey(_parentKey, "ForeignPs");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey InspectionOutOfRange = new MetaPropertyKey(_parentKey, "InspectionOutOfRange");

            public static readonly MetaPropertyKey InsulatorCurrent = new MetaPropertyKey(_parentKey, "InsulatorCurrent");

            public static readonly MetaPropertyKey InsulatorIRF = new MetaPropertyKey(_parentKey, "InsulatorIRF");

            public static readonly MetaPropertyKey InsulatorPs_ReadOnly = new MetaPropertyKey(_parentKey, "InsulatorPs_ReadOnly");

            public static readonly MetaPropertyKey InsulatorPs = new MetaPropertyKey(_parentKey, "InsulatorPs");

            public static readonly MetaPropertyKey InsulatorShuntReading = new MetaPropertyKey(_parentKey, "InsulatorShuntReading");

            public static readonly MetaPropertyKey InsulatorStatus = new MetaPropertyKey(_parentKey, "InsulatorStatus");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// MaxPS, MinPS and AveragePS are separate keys and are not computed from each other
            /// here. MaxIRF, MinIRF and AverageIRF further down follow the same pattern.
            /// </summary>
            public static readonly MetaPropertyKey MaxPS = new MetaPropertyKey(_parentKey, "MaxPS");

            public static readonly MetaPropertyKey MilesAboveCriteria = new MetaPropertyKey(_parentKey, "MilesAboveCriteria");

            public static readonly MetaPropertyKey MilesAboveCriteriaIRF = new MetaPropertyKey(_parentKey, "MilesAboveCriteriaIRF");

            public static readonly MetaPropertyKey MilesBelowCriteria = new MetaPropertyKey(_parentKey, "MilesBelowCriteria");

            public static readonly MetaPropertyKey MilesBelowCriteriaIRF = new MetaPropertyKey(_parentKey, "MilesBelowCriteriaIRF");

            public static readonly MetaPropertyKey KilometersAboveCriteria = new MetaPropertyKey(_parentKey, "KilometersAboveCriteria");

            public static readonly MetaPropertyKey KilometersAboveCriteriaIRF = new MetaPropertyKey(_parentKey, "KilometersAboveCriteriaIRF");

            public static readonly MetaPropertyKey KilometersBelowCriteria = new MetaPropertyKey(_parentKey, "KilometersBelowCriteria");

            public static readonly MetaPropertyKey KilometersBelowCriteriaIRF = new MetaPropertyKey(_parentKey, "KilometersBelowCriteriaIRF");

            public static readonly MetaPropertyKey MinPS = new MetaPropertyKey(_parentKey, "MinPS");

            public static readonly MetaPropertyKey NativeDateTime = new MetaPropertyKey(_parentKey, "NativeDateTime");

            public static readonly MetaPropertyKey OnOffMethod = new MetaPropertyKey(_parentKey, "OnOffMethod");

            /// <summary>
            /// PipelineCurrentDirection, PipelineCurrentOn, PipelineCurrentOff and the two mV drop
            /// keys are five separate entries. No relation among them is encoded in this class.
            /// </summary>
            public static readonly MetaPropertyKey PipelineCurrentDirection = new MetaPropertyKey(_parentKey, "PipelineCurrentDirection");

            public static readonly MetaPropertyKey PipelineCurrentOff = new MetaPropertyKey(_parentKey, "PipelineCurrentOff");

            public static readonly MetaPropertyKey PipelineCurrentOffmVDrop = new MetaPropertyKey(_parentKey, "PipelineCurrentOffmVDrop");

            public static readonly MetaPropertyKey PipelineCurrentOn = new MetaPropertyKey(_parentKey, "PipelineCurrentOn");

            public static readonly MetaPropertyKey PipelineCurrentOnmVDrop = new MetaPropertyKey(_parentKey, "PipelineCurrentOnmVDrop");

            public static readonly MetaPropertyKey PSSampleTime = new MetaPropertyKey(_parentKey, "PSSampleTime");

            public static readonly MetaPropertyKey StructureIRFNativePS = new MetaPropertyKey(_parentKey, "StructureIRFNativePS");

            public static readonly MetaPropertyKey StructurePsCasingPs = new MetaPropertyKey(_parentKey, "StructurePsCasingPs");

            public static readonly MetaPropertyKey ShortedCasing = new MetaPropertyKey(_parentKey, "ShortedCasing");

            public static readonly MetaPropertyKey StructurePSForeignPS = new MetaPropertyKey(_parentKey, "StructurePSForeignPS");

            public static readonly MetaPropertyKey StructurePSStructureIRF = new MetaPropertyKey(_parentKey, "StructurePSStructureIRF");

            public static readonly MetaPropertyKey StructureReadingsMeetCriteria = new MetaPropertyKey(_parentKey, "StructureReadingsMeetCriteria");

            public static readonly MetaPropertyKey TargetStructureIRF = new MetaPropertyKey(_parentKey, "TargetStructureIRF");

            public static readonly MetaPropertyKey TargetStructurePS = new MetaPropertyKey(_parentKey, "TargetStructurePS");

            public static readonly MetaPropertyKey TestPointInspectionACPS_ReadOnly = new MetaPropertyKey(_parentKey, "TestPointInspectionACPS_ReadOnly");

            public static readonly MetaPropertyKey TestPointInspectionACPS = new MetaPropertyKey(_parentKey, "TestPointInspectionACPS");

            public static readonly MetaPropertyKey HighAcPs = new MetaPropertyKey(_parentKey, "HighAcPs");

            public static readonly MetaPropertyKey TestPointInspectionACIRF = new MetaPropertyKey(_parentKey, "TestPointInspectionACIRF");

            public static readonly MetaPropertyKey TestPointInspectionEffectiveNativePS = new MetaPropertyKey(_parentKey, "TestPointInspectionEffectiveNativePS");

            public static readonly MetaPropertyKey TestPointInspectionNativePs = new MetaPropertyKey(_parentKey, "TestPointInspectionNativePs");

            /// <summary>
            /// The 100 mV offset exists only in this key's name. Nothing is computed on this line;
            /// only a key is created.
            /// </summary>
            public static readonly MetaPropertyKey TestPointInspectionNativePSPlus100mV = new MetaPropertyKey(_parentKey, "TestPointInspectionNativePSPlus100mV");

            public static readonly MetaPropertyKey TestPointInspectionStructureIRF = new MetaPropertyKey(_parentKey, "TestPointInspectionStructureIRF");

            public static readonly MetaPropertyKey TestPointInspectionStructurePs_ReadOnly = new MetaPropertyKey(_parentKey, "TestPointInspectionStructurePs_ReadOnly");

            public static readonly MetaPropertyKey TestPointInspectionStructurePs = new MetaPropertyKey(_parentKey, "TestPointInspectionStructurePs");

            public static readonly MetaPropertyKey UserIRCorrection = new MetaPropertyKey(_parentKey, "UserIRCorrection");

            /// <summary>
            /// The AC coupon keys are ACCurrentDensity, ACCouponCurrent, ACCouponShuntReading,
            /// NativeACCouponPs and ACCouponPs. They are matched on the DC side by
            /// DCCurrentDensity, CouponCurrent, CouponShuntReading, NativeCouponPs and CouponPs,
            /// whose names mostly drop any prefix.
            /// </summary>
            public static readonly MetaPropertyKey ACCurrentDensity = new MetaPropertyKey(_parentKey, "ACCurrentDensity");

            public static readonly MetaPropertyKey ACCouponCurrent = new MetaPropertyKey(_parentKey, "ACCouponCurrent");

            public static readonly MetaPropertyKey ACCouponShuntReading = new MetaPropertyKey(_parentKey, "ACCouponShuntReading");

            public static readonly MetaPropertyKey NativeACCouponPs = new MetaPropertyKey(_parentKey, "NativeACCouponPs");

            public static readonly MetaPropertyKey ACCouponPs = new MetaPropertyKey(_parentKey, "ACCouponPs");

            /// <summary>
            /// ACDrainCurrent has no DC counterpart among these keys, and CouponIRF on the DC side
            /// has no AC counterpart.
            /// </summary>
            public static readonly MetaPropertyKey ACDrainCurrent = new MetaPropertyKey(_parentKey, "ACDrainCurrent");

            public static readonly MetaPropertyKey DCCurrentDensity = new MetaPropertyKey(_parentKey, "DCCurrentDensity");

            public static readonly MetaPropertyKey CouponCurrent = new MetaPropertyKey(_parentKey, "CouponCurrent");

            public static readonly MetaPropertyKey CouponShuntReading = new MetaPropertyKey(_parentKey, "CouponShuntReading");

            public static readonly MetaPropertyKey NativeCouponPs = new MetaPropertyKey(_parentKey, "NativeCouponPs");

            public static readonly MetaPropertyKey AverageIRF = new MetaPropertyKey(_parentKey, "AverageIRF");

            public static readonly MetaPropertyKey CouponPs = new MetaPropertyKey(_parentKey, "CouponPs");

            public static readonly MetaPropertyKey CouponIRF = new MetaPropertyKey(_parentKey, "CouponIRF");

            public static readonly MetaPropertyKey MaxIRF = new MetaPropertyKey(_parentKey, "MaxIRF");

            public static readonly MetaPropertyKey MinIRF = new MetaPropertyKey(_parentKey, "MinIRF");

            /// <summary>
            /// The four Graph keys sit under the same parent as the readings, and nothing here
            /// links them to those readings.
            /// </summary>
            public static readonly MetaPropertyKey GraphMagBed = new MetaPropertyKey(_parentKey, "GraphMagBed");

            public static readonly MetaPropertyKey GraphPS = new MetaPropertyKey(_parentKey, "GraphPS");

            public static readonly MetaPropertyKey GraphBondRead = new MetaPropertyKey(_parentKey, "GraphBondRead");

            public static readonly MetaPropertyKey GraphRectifierRead = new MetaPropertyKey(_parentKey, "GraphRectifierRead");

            /// <summary>
            /// Eight UnCompensated keys follow, each mirroring a compensated key declared above:
            /// CasingIRF, CasingPs, ForeignIRF, ForeignPs, InsulatorIRF, InsulatorPs,
            /// TestPointInspectionStructureIRF and TestPointInspectionStructurePs. The capital C in
            /// UnCompensated differs from TestPointDetailInspection's Uncompensated, so copy the
            /// exact spelling used by the class being edited.
            /// </summary>
            public static readonly MetaPropertyKey CasingIRFUnCompensated = new MetaPropertyKey(_parentKey, "CasingIRFUnCompensated");

            public static readonly MetaPropertyKey CasingPsUnCompensated = new MetaPropertyKey(_parentKey, "CasingPsUnCompensated");

            public static readonly MetaPropertyKey ForeignIRFUnCompensated = new MetaPropertyKey(_parentKey, "ForeignIRFUnCompensated");

            public static readonly MetaPropertyKey ForeignPsUnCompensated = new MetaPropertyKey(_parentKey, "ForeignPsUnCompensated");

            public static readonly MetaPropertyKey InsulatorIRFUnCompensated = new MetaPropertyKey(_parentKey, "InsulatorIRFUnCompensated");

            public static readonly MetaPropertyKey InsulatorPsUnCompensated = new MetaPropertyKey(_parentKey, "InsulatorPsUnCompensated");

            public static readonly MetaPropertyKey TestPointInspectionStructureIRFUnCompensated = new MetaPropertyKey(_parentKey, "TestPointInspectionStructureIRFUnCompensated");

            public static readonly MetaPropertyKey TestPointInspectionStructurePsUnCompensated = new MetaPropertyKey(_parentKey, "TestPointInspectionStructurePsUnCompensated");

        }

        /// <summary>
        /// These keys sit under a parent named TestPointMaintenance. They repeat the Id, created,
        /// last update and IsDeleted set of the inspection classes, use FacilityMaintenanceId in
        /// place of FacilityInspectionId, and add TestPointRepairCode.
        /// </summary>
        public class TestPointMaintenance
        {
            /// <summary>
            /// This accessor works like the one in TestPointInspection: reading the field ensures
            /// this class's keys exist before the caller receives its parent key.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// This field must come before the property keys below, for the same
            /// initialization-order reason as in the other classes.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("TestPointMaintenance");

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly MetaPropertyKey TestPointRepairCode = new MetaPropertyKey(_parentKey, "TestPointRepairCode");

        }

        /// <summary>
        /// These keys sit under a parent named LayoutThemeOverride. Unlike the test point classes,
        /// it has no created, last update or IsDeleted keys. Besides Id and Name, it covers a mode,
        /// an output id, two serialized fields, an access level, a theme type and a UserProfileId.
        /// </summary>
        public class LayoutThemeOverride
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// As elsewhere, this field must stay above the property keys that read it during
            /// static initialization.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("LayoutThemeOverride");

            public static readonly MetaPropertyKey BasedOnMode = new MetaPropertyKey(_parentKey, "BasedOnMode");

            public static readonly MetaPropertyKey FacilitySpecificOutputId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");

            /// <summary>
            /// SerializedContent and SerializedSettings are plain keys. This class does not fix the
            /// format of their values.
            /// </summary>
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");

            public static readonly MetaPropertyKey SerializedSettings = new MetaPropertyKey(_parentKey, "SerializedSettings");

            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");

            public static readonly MetaPropertyKey ThemeType = new MetaPropertyKey(_parentKey, "ThemeType");

            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");

        }

        /// <summary>
        /// These keys sit under a parent named TimeBetweenSurveysSettingAddition. Like
        /// LayoutThemeOverride, it has Id but no created, last update or IsDeleted keys.
        /// </summary>
        public class TimeBetweenSurveysSettingAddition
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            static readonly MetaParentKey _parentKey = new MetaParentKey("TimeBetweenSurveysSettingAddition");

            public static readonly MetaPropertyKey EarlySurveyLimitDays = new MetaPropertyKey(_parentKey, "EarlySurveyLimitDays");

            /// <summary>
            /// GracePeriod and TimeBetweenSurveys are each paired with a separate Unit key, so the
            /// number and its unit are two entries. EarlySurveyLimitDays and
            /// IncludeDelinquentWithinDays have no unit key and carry Days in their names instead.
            /// </summary>
            public static readonly MetaPropertyKey GracePeriod = new MetaPropertyKey(_parentKey, "GracePeriod");

            public static readonly MetaPropertyKey GracePeriodUnit = new MetaPropertyKey(_parentKey, "GracePeriodUnit");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IncludeDelinquentWithinDays = new MetaPropertyKey(_parentKey, "IncludeDelinquentWithinDays");

            public static readonly MetaPropertyKey MinimumPercentScheduled = new MetaPropertyKey(_parentKey, "MinimumPercentScheduled");

            /// <summary>
            /// The field and the string both use the spelling MultYearSurveyStart, so match it
            /// exactly when referring to this key.
            /// </summary>
            public static readonly MetaPropertyKey MultYearSurveyStart = new MetaPropertyKey(_parentKey, "MultYearSurveyStart");

            public static readonly MetaPropertyKey RequiredInspectionsPerCalendarYear = new MetaPropertyKey(_parentKey, "RequiredInspectionsPerCalendarYear");

            /// <summary>
            /// TargetMonth and TargetYear are two separate keys, not one combined date key.
            /// </summary>
            public static readonly MetaPropertyKey TargetMonth = new MetaPropertyKey(_parentKey, "TargetMonth");

            public static readonly MetaPropertyKey TargetYear = new MetaPropertyKey(_parentKey, "TargetYear");

            public static readonly MetaPropertyKey TimeBetweenSurveys = new MetaPropertyKey(_parentKey, "TimeBetweenSurveys");

            public static readonly MetaPropertyKey TimeBetweenSurveysUnit = new MetaPropertyKey(_parentKey, "TimeBetweenSurveysUnit");

        }

        public partial class TimeBetweenSurveysSettingOverride
        {
            /// <summary>
            /// Returns this class's _parentKey unchanged, giving callers the parent key of
            /// TimeBetweenSurveysSettingOverride. As with the other accessors, reading the static
            /// field makes the class's static initializers run first.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
