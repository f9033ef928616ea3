/*
 * Declares the metadata keys for SamplesInspection. Each property key is built from the one parent
 * key and a name string. Most strings match the stems of the Activate and range keys in
 * SamplesInformation, for example PH against ActivatePH, PHMinimum and PHMaximum. The usual
 * creation, update and deletion keys sit alongside them.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class SamplesInspection
        {
        /// <summary>
        /// This is read by every property initializer below, so it has to stay first in declaration
        /// order.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("SamplesInspection");

        /// <summary>
        /// Returns the stored parent key field, not a freshly built one.
        /// </summary>
        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        /// <summary>
        /// A key with the same string in another class is a different key, because its parent
        /// differs. APB here and ActivateAPB in SamplesInformation share only part of the name.
        /// </summary>
        public static readonly MetaPropertyKey APB =
            new MetaPropertyKey(_parentKey, "APB");
        public static readonly MetaPropertyKey Bicarbonate =
            new MetaPropertyKey(_parentKey, "Bicarbonate");
        public static readonly MetaPropertyKey CarbonDioxide =
            new MetaPropertyKey(_parentKey, "CarbonDioxide");
        public static readonly MetaPropertyKey Chlorine =
            new MetaPropertyKey(_parentKey, "Chlorine");
        public static readonly MetaPropertyKey CreatedDateTime =
            new MetaPropertyKey(_parentKey, "CreatedDateTime");
        public static readonly MetaPropertyKey CreatedUserProfileId =
            new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
        /// <summary>
        /// DescriptionOfSample, LaboratoryName, Sample and TestingMethod match SamplesInformation
        /// Activate keys that have no range keys.
        /// </summary>
        public static readonly MetaPropertyKey DescriptionOfSample =
            new MetaPropertyKey(_parentKey, "DescriptionOfSample");
        /// <summary>
        /// This is the class's one facility-related id key, where SamplesInformation has two.
        /// </summary>
        public static readonly MetaPropertyKey FacilityInspectionId =
            new MetaPropertyKey(_parentKey, "FacilityInspectionId");
        public static readonly MetaPropertyKey HydrogenSulfide =
            new MetaPropertyKey(_parentKey, "HydrogenSulfide");
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        /// <summary>
        /// This is singular, as in ActivateInhibitorResidual, whereas the SamplesInformation range
        /// keys read InhibitorResiduals.
        /// </summary>
        public static readonly MetaPropertyKey InhibitorResidual =
            new MetaPropertyKey(_parentKey, "InhibitorResidual");
        public static readonly MetaPropertyKey Iron =
            new MetaPropertyKey(_parentKey, "Iron");
        public static readonly MetaPropertyKey IsDeleted =
            new MetaPropertyKey(_parentKey, "IsDeleted");
        public static readonly MetaPropertyKey LaboratoryName =
            new MetaPropertyKey(_parentKey, "LaboratoryName");
        public static readonly MetaPropertyKey LastUpdateDateTime =
            new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
        public static readonly MetaPropertyKey LastUserProfileId =
            new MetaPropertyKey(_parentKey, "LastUserProfileId");
        public static readonly MetaPropertyKey Manganese =
            new MetaPropertyKey(_parentKey, "Manganese");
        public static readonly MetaPropertyKey Oxygen =
            new MetaPropertyKey(_parentKey, "Oxygen");
        public static readonly MetaPropertyKey PH =
            new MetaPropertyKey(_parentKey, "PH");
        public static readonly MetaPropertyKey Sample =
            new MetaPropertyKey(_parentKey, "Sample");
        public static readonly MetaPropertyKey SpecificGravity =
            new MetaPropertyKey(_parentKey, "SpecificGravity");
        public static readonly MetaPropertyKey SRB =
            new MetaPropertyKey(_parentKey, "SRB");
        public static readonly MetaPropertyKey Sulfate =
            new MetaPropertyKey(_parentKey, "Sulfate");
        public static readonly MetaPropertyKey TemperatureOfSample =
            new MetaPropertyKey(_parentKey, "TemperatureOfSample");
        public static readonly MetaPropertyKey TestingMethod =
            new MetaPropertyKey(_parentKey, "TestingMethod");
    }
    }
    }
