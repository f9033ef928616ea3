/*
 * Declares the metadata keys for SamplesInformation. A parent key is created once, and each
 * property key combines it with a name string. Most names follow a pattern per measured item: an
 * Activate key plus a Minimum and a Maximum key. For example, ActivateIron goes with IronMinimum
 * and IronMaximum, and the plain name Iron reappears in SamplesInspection. The shared creation,
 * update and deletion keys and a few facility and source keys sit alongside these groups.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class SamplesInformation
        {
        /// <summary>
        /// This must be initialized before the keys below, which read it. Static field initializers
        /// within this file run top to bottom.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("SamplesInformation");

        /// <summary>
        /// Returns the stored _parentKey field itself. Code that needs the parent of these keys
        /// should call this rather than construct a MetaParentKey with the same string.
        /// </summary>
        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        /// <summary>
        /// The Activate keys form one block here. Each of the following also has a Minimum and
        /// Maximum key below: APB, Bicarbonate, CarbonDioxide, Chlorine, HydrogenSulfide, Iron,
        /// Manganese, Oxygen, PH, SpecificGravity, SRB, Sulfate and TemperatureOfSample.
        /// </summary>
        public static readonly MetaPropertyKey ActivateAPB =
            new MetaPropertyKey(_parentKey, "ActivateAPB");
        public static readonly MetaPropertyKey ActivateBicarbonate =
            new MetaPropertyKey(_parentKey, "ActivateBicarbonate");
        public static readonly MetaPropertyKey ActivateCarbonDioxide =
            new MetaPropertyKey(_parentKey, "ActivateCarbonDioxide");
        public static readonly MetaPropertyKey ActivateChlorine =
            new MetaPropertyKey(_parentKey, "ActivateChlorine");
        /// <summary>
        /// ActivateDescriptionOfSample, ActivateLaboratoryName, ActivateSample and
        /// ActivateTestingMethod have no Minimum or Maximum counterpart in this class. Their names
        /// match value keys in SamplesInspection.
        /// </summary>
        public static readonly MetaPropertyKey ActivateDescriptionOfSample =
            new MetaPropertyKey(_parentKey, "ActivateDescriptionOfSample");
        public static readonly MetaPropertyKey ActivateHydrogenSulfide =
            new MetaPropertyKey(_parentKey, "ActivateHydrogenSulfide");
        /// <summary>
        /// This Activate key is spelled InhibitorResidual. The range keys below are spelled
        /// InhibitorResiduals, so anything that matches these by name must use each string exactly
        /// as written.
        /// </summary>
        public static readonly MetaPropertyKey ActivateInhibitorResidual =
            new MetaPropertyKey(_parentKey, "ActivateInhibitorResidual");
        public static readonly MetaPropertyKey ActivateIron =
            new MetaPropertyKey(_parentKey, "ActivateIron");
        public static readonly MetaPropertyKey ActivateLaboratoryName =
            new MetaPropertyKey(_parentKey, "ActivateLaboratoryName");
        public static readonly MetaPropertyKey ActivateManganese =
            new MetaPropertyKey(_parentKey, "ActivateManganese");
        public static readonly MetaPropertyKey ActivateOxygen =
            new MetaPropertyKey(_parentKey, "ActivateOxygen");
        public static readonly MetaPropertyKey ActivatePH =
            new MetaPropertyKey(_parentKey, "ActivatePH");
        public static readonly MetaPropertyKey ActivateSample =
            new MetaPropertyKey(_parentKey, "ActivateSample");
        public static readonly MetaPropertyKey ActivateSpecificGravity =
            new MetaPropertyKey(_parentKey, "ActivateSpecificGravity");
        public static readonly MetaPropertyKey ActivateSRB =
            new MetaPropertyKey(_parentKey, "ActivateSRB");
        public static readonly MetaPropertyKey ActivateSulfate =
            new MetaPropertyKey(_parentKey, "ActivateSulfate");
        public static readonly MetaPropertyKey ActivateTemperatureOfSample =
            new MetaPropertyKey(_parentKey, "ActivateTemperatureOfSample");
        public static readonly MetaPropertyKey ActivateTestingMethod =
            new MetaPropertyKey(_parentKey, "ActivateTestingMethod");
        /// <summary>
        /// Maximum is declared before Minimum throughout because the keys are sorted by name. The
        /// order among property keys carries no dependency; only _parentKey must come first.
        /// </summary>
        public static readonly MetaPropertyKey APBMaximum =
            new MetaPropertyKey(_parentKey, "APBMaximum");
        public static readonly MetaPropertyKey APBMinimum =
            new MetaPropertyKey(_parentKey, "APBMinimum");
        public static readonly MetaPropertyKey BicarbonateMaximum =
            new MetaPropertyKey(_parentKey, "BicarbonateMaximum");
        public static readonly MetaPropertyKey BicarbonateMinimum =
            new MetaPropertyKey(_parentKey, "BicarbonateMinimum");
        public static readonly MetaPropertyKey CarbonDioxideMaximum =
            new MetaPropertyKey(_parentKey, "CarbonDioxideMaximum");
        public static readonly MetaPropertyKey CarbonDioxideMinimum =
            new MetaPropertyKey(_parentKey, "CarbonDioxideMinimum");
        public static readonly MetaPropertyKey ChlorineMaximum =
            new MetaPropertyKey(_parentKey, "ChlorineMaximum");
        public static readonly MetaPropertyKey ChlorineMinimum =
            new MetaPropertyKey(_parentKey, "ChlorineMinimum");
        public static readonly MetaPropertyKey CreatedDateTime =
            new MetaPropertyKey(_parentKey, "CreatedDateTime");
        public static readonly MetaPropertyKey CreatedUserProfileId =
            new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
        /// <summary>
        /// This class has both FacilityId and FacilityInformationId as separate keys with separate
        /// strings. SamplesInspection and SamplesMaintenance instead each have one facility-related
        /// id.
        /// </summary>
        public static readonly MetaPropertyKey FacilityId =
            new MetaPropertyKey(_parentKey, "FacilityId");
        public static readonly MetaPropertyKey FacilityInformationId =
            new MetaPropertyKey(_parentKey, "FacilityInformationId");
        public static readonly MetaPropertyKey FluidSource =
            new MetaPropertyKey(_parentKey, "FluidSource");
        public static readonly MetaPropertyKey HydrogenSulfideMaximum =
            new MetaPropertyKey(_parentKey, "HydrogenSulfideMaximum");
        public static readonly MetaPropertyKey HydrogenSulfideMinimum =
            new MetaPropertyKey(_parentKey, "HydrogenSulfideMinimum");
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        /// <summary>
        /// The plural spelling here differs from ActivateInhibitorResidual and from
        /// SamplesInspection.InhibitorResidual.
        /// </summary>
        public static readonly MetaPropertyKey InhibitorResidualsMaximum =
            new MetaPropertyKey(_parentKey, "InhibitorResidualsMaximum");
        public static readonly MetaPropertyKey InhibitorResidualsMinimum =
            new MetaPropertyKey(_parentKey, "InhibitorResidualsMinimum");
        /// <summary>
        /// InjectionPointSample and FluidSource have no Activate or range counterpart; they stand
        /// on their own in this class.
        /// </summary>
        public static readonly MetaPropertyKey InjectionPointSample =
            new MetaPropertyKey(_parentKey, "InjectionPointSample");
        public static readonly MetaPropertyKey IronMaximum =
            new MetaPropertyKey(_parentKey, "IronMaximum");
        public static readonly MetaPropertyKey IronMinimum =
            new MetaPropertyKey(_parentKey, "IronMinimum");
        /// <summary>
        /// The creation, update and deletion keys in this class reuse the same strings as in
        /// RightOfWay, SamplesInspection and SamplesMaintenance. Each stays distinct through its
        /// parent key.
        /// </summary>
        public static readonly MetaPropertyKey IsDeleted =
            new MetaPropertyKey(_parentKey, "IsDeleted");
        public static readonly MetaPropertyKey LastUpdateDateTime =
            new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
        public static readonly MetaPropertyKey LastUserProfileId =
            new MetaPropertyKey(_parentKey, "LastUserProfileId");
        public static readonly MetaPropertyKey ManganeseMaximum =
            new MetaPropertyKey(_parentKey, "ManganeseMaximum");
        public static readonly MetaPropertyKey ManganeseMinimum =
            new MetaPropertyKey(_parentKey, "ManganeseMinimum");
        public static readonly MetaPropertyKey OxygenMaximum =
            new MetaPropertyKey(_parentKey, "OxygenMaximum");
        public static readonly MetaPropertyKey OxygenMinimum =
            new MetaPropertyKey(_parentKey, "OxygenMinimum");
        public static readonly MetaPropertyKey PHMaximum =
            new MetaPropertyKey(_parentKey, "PHMaximum");
        public static readonly MetaPropertyKey PHMinimum =
            new MetaPropertyKey(_parentKey, "PHMinimum");
        public static readonly MetaPropertyKey SpecificGravityMaximum =
            new MetaPropertyKey(_parentKey, "SpecificGravityMaximum");
        public static readonly MetaPropertyKey SpecificGravityMinimum =
            new MetaPropertyKey(_parentKey, "SpecificGravityMinimum");
        public static readonly MetaPropertyKey SRBMaximum =
            new MetaPropertyKey(_parentKey, "SRBMaximum");
        public static readonly MetaPropertyKey SRBMinimum =
            new MetaPropertyKey(_parentKey, "SRBMinimum");
        public static readonly MetaPropertyKey SulfateMaximum =
            new MetaPropertyKey(_parentKey, "SulfateMaximum");
        public static readonly MetaPropertyKey SulfateMinimum =
            new MetaPropertyKey(_parentKey, "SulfateMinimum");
        /// <summary>
        /// The temperature range keys carry the full TemperatureOfSample stem, matching
        /// ActivateTemperatureOfSample and SamplesInspection.TemperatureOfSample.
        /// </summary>
        public static readonly MetaPropertyKey TemperatureOfSampleMaximum =
            new MetaPropertyKey(_parentKey, "TemperatureOfSampleMaximum");
        public static readonly MetaPropertyKey TemperatureOfSampleMinimum =
            new MetaPropertyKey(_parentKey, "TemperatureOfSampleMinimum");
    }
    }
    }
