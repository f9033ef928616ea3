/*
 * Builds a fixed set of static metadata keys for each nested record kind. Each kind has one
 * private parent key, made from the kind's name string, and one public property key per field,
 * made from that parent key plus the field's name string. Every class except DCVGSurveyFolder
 * returns its parent key from AsMetaParentKey. All keys are created once, when their class is
 * first initialized, and nothing reassigns them afterwards. The one ordering rule is that each
 * _parentKey initializer must come before the property keys that read it, because C# runs static
 * field initializers in textual order.
 */
namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class DCVGSurveyFolder
        {
            /// <summary>
            /// Parent shared by every key in this class. It must stay above them: if a key's
            /// initializer ran first, that key would receive null as its parent. Because this field
            /// is private, other code reaches these keys only through the public property-key
            /// fields.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("DCVGSurveyFolder");
            /// <summary>
            /// Each public field pairs the parent key with a name string. The key is built from the
            /// string, not the C# field name, so renaming the field leaves the key's name
            /// unchanged. The *Id strings are plain names here; nothing in this class resolves them
            /// to records.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FieldComputerSurveySettingsId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FieldComputerSurveySettingsId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// The maximum and minimum milepost strings are two independent keys. Their
            /// declarations do not order or compare the values the keys label.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyMaximumMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyMaximumMilepost");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyMinimumMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyMinimumMilepost");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyName");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyNumberOfReadingsInSurvey = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyNumberOfReadingsInSurvey");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyStartDate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyStartDate");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveySurveyor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveySurveyor");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyVendor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyVendor");
            /// <summary>
            /// Id recurs in nearly every nested class, and IsDeleted and the created and
            /// last-update strings recur in several. These same-named keys stay apart only because
            /// each class builds them on its own parent key instance.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineId");
            /// <summary>
            /// The Point and MinMaxAlpha keys come after PipelineId, outside the alphabetical run
            /// above. Field order does not change any key's value, because each initializer reads
            /// only _parentKey, which is already set by then.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyMinimumPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyMinimumPoint");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyMaximumPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyMaximumPoint");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCVGSurveyMinMaxAlpha = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCVGSurveyMinMaxAlpha");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LocationFormat = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LocationFormat");
            /// <summary>
            /// SeriesId is the last key in this class. A new key needs only one more line of the
            /// same shape, placed anywhere below _parentKey.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SeriesId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SeriesId");
        }
        
        /// <summary>
        /// Holds keys for a record kind named DigSiteInformation: Activate* keys, paired Maximum
        /// and Minimum keys, and descriptive strings. Many names mirror DigSiteInspection's keys,
        /// for example SoilPH against ActivateSoilPH and SoilPHMinimum. The two classes share no
        /// code, so if the strings are meant to match, they must be kept aligned by hand.
        /// </summary>
        public class DigSiteInformation
        {
            /// <summary>
            /// Returns the static parent key field, so every call yields the same instance. The
            /// method sits above the field it returns, which is harmless, because declaration order
            /// matters only between field initializers.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// Declared ahead of every property key in this class, so each key receives this
            /// instance rather than null. This instance is separate from every other class's
            /// parent, even where a key name repeats.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("DigSiteInformation");
            /// <summary>
            /// ActivateX and the matching measurement key X are built on different parents, this
            /// class against DigSiteInspection. Even apart from the differing strings, they can
            /// never be the same key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateAboveGroundMarkerMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateAboveGroundMarkerMilepost");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCoatingThickness = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCoatingThickness");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCorrosionDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCorrosionDescription");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCorrosionState = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCorrosionState");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateDepthOfCover = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateDepthOfCover");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateEvidenceOf = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateEvidenceOf");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateHowCorrosionStateDetermined = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateHowCorrosionStateDetermined");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInspectionReasonDigSite = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInspectionReasonDigSite");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInspectorName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInspectorName");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMaximumCorrosionDepth = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMaximumCorrosionDepth");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMaximumCorrosionLength = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMaximumCorrosionLength");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMoistureContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMoistureContent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePipingEnvironment = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePipingEnvironment");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePotentialatPipeLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePotentialatPipeLevel");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePotentialatSurface = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePotentialatSurface");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateReferenceDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateReferenceDescription");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateReportNumber = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateReportNumber");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateSoilPH = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateSoilPH");
            /// <summary>
            /// ActivateSoilResistivity matches SoilResistivityMinimum and SoilResistivityMaximum by
            /// name here. DigSiteInspection, however, names its value key
            /// DigSiteInspectionSoilResistivity, not SoilResistivity.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateSoilResistivity = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateSoilResistivity");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CathodicProtectionType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CathodicProtectionType");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CoatingInformation = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CoatingInformation");
            /// <summary>
            /// Coating thickness, depth of cover, corrosion depth and length, both potentials, pH
            /// and resistivity each get a Maximum and a Minimum key, always declared maximum first.
            /// Each pair is two independent keys with no tie between the values they label.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CoatingThicknessMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CoatingThicknessMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CoatingThicknessMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CoatingThicknessMinimum");
            /// <summary>
            /// These strings repeat DCVGSurveyFolder's CreatedDateTime and CreatedUserProfileId.
            /// Because they are built on this class's parent, they form separate keys.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DepthOfCoverMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DepthOfCoverMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DepthOfCoverMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DepthOfCoverMinimum");
            /// <summary>
            /// Unlike the other Activate* keys, this name carries the class-name prefix. Dropping
            /// "Activate" from it gives DigSiteInformationCoatingCondition, not the
            /// DigSiteInspectionCoatingCondition string used by the inspection class.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DigSiteInformationActivateCoatingCondition = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DigSiteInformationActivateCoatingCondition");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DigSiteInformationMaterial = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DigSiteInformationMaterial");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExteriorCoatingType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExteriorCoatingType");
            /// <summary>
            /// The inspection and maintenance classes use FacilityInspectionId and
            /// FacilityMaintenanceId instead. So these three keys differ in their strings as well
            /// as in their parents.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Grade = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Grade");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MAOP = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MAOP");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionDepthMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionDepthMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionDepthMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionDepthMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionLengthMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionLengthMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionLengthMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionLengthMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NominalWallThickness = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NominalWallThickness");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey OuterWrap = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "OuterWrap");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey OutsideDiameter = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "OutsideDiameter");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PIMPopulationClassification = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PIMPopulationClassification");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatPipeLevelMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatPipeLevelMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatPipeLevelMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatPipeLevelMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatSurfaceMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatSurfaceMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatSurfaceMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatSurfaceMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SoilPHMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SoilPHMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SoilPHMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SoilPHMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SoilResistivityMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SoilResistivityMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SoilResistivityMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SoilResistivityMinimum");
        }
        
        /// <summary>
        /// Holds one key per recorded value, in the same parent-first layout. Most strings drop the
        /// Activate prefix and the Minimum/Maximum suffixes used in DigSiteInformation.
        /// CoatingCondition and SoilResistivity instead carry the DigSiteInspection prefix.
        /// </summary>
        public class DigSiteInspection
        {
            /// <summary>
            /// Returns this class's own parent instance, not the one DigSiteInformation returns, so
            /// keys from the two classes never share a parent.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// Must stay above the keys that read it. Moving it lower would hand those keys null as
            /// their parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("DigSiteInspection");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AboveGroundMarkerMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AboveGroundMarkerMilepost");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CoatingThickness = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CoatingThickness");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CorrosionDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CorrosionDescription");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CorrosionState = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CorrosionState");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// DefectDescription has no Activate* counterpart in DigSiteInformation, unlike most
            /// keys around it.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DefectDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DefectDescription");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DepthOfCover = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DepthOfCover");
            /// <summary>
            /// Prefixed with the class name, matching the DigSiteInformation key
            /// DigSiteInformationActivateCoatingCondition rather than a bare
            /// ActivateCoatingCondition.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DigSiteInspectionCoatingCondition = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DigSiteInspectionCoatingCondition");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DigSiteInspectionSoilResistivity = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DigSiteInspectionSoilResistivity");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EvidenceOf = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EvidenceOf");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey HowCorrosionStateDetermined = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HowCorrosionStateDetermined");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InspectionReasonDigSite = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InspectionReasonDigSite");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InspectorName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InspectorName");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionDepth = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionDepth");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaximumCorrosionLength = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaximumCorrosionLength");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MoistureContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MoistureContent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipingEnvironment = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipingEnvironment");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatPipeLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatPipeLevel");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PotentialatSurface = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PotentialatSurface");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ReferenceDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ReferenceDescription");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ReportNumber = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ReportNumber");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SoilPH = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SoilPH");
        }
        
        /// <summary>
        /// The smallest of the dig-site classes. Besides Id, IsDeleted and the created and
        /// last-update strings, it adds only DigSiteRepairCode and FacilityMaintenanceId.
        /// </summary>
        public class DigSiteMaintenance
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// Built from its own name string, so a key here never shares a parent with the
            /// DigSiteInformation or DigSiteInspection keys of the same name.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("DigSiteMaintenance");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DigSiteRepairCode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DigSiteRepairCode");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
        }
        
        /// <summary>
        /// Holds keys for a record kind named Domain. Unlike the dig-site classes, it has no
        /// IsDeleted or created and last-update keys, only Id, LDAPPath, Name and
        /// LicenseServerInstance.
        /// </summary>
        public class Domain
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// The string "Domain" is only a name passed to the parent key's constructor; nothing
            /// here interprets it.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("Domain");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LDAPPath = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LDAPPath");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
            /// <summary>
            /// LicenseServerInstance comes after Name, outside alphabetical order, which has no
            /// effect on any key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LicenseServerInstance = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LicenseServerInstance");
        }

        
        /// <summary>
        /// Holds the same eight property strings as FormThemeOverride, in the same order, built on
        /// a parent named FormThemeAddition. The two sets of keys differ only in their parent.
        /// </summary>
        public class FormThemeAddition
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// This separate parent instance is what keeps same-named keys such as
            /// SerializedContent and ThemeType apart from FormThemeOverride's keys.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("FormThemeAddition");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
            /// <summary>
            /// This class uses a plain UserProfileId, where the dig-site classes use
            /// CreatedUserProfileId and LastUserProfileId.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");
        }
        
        /// <summary>
        /// A mirror of FormThemeAddition with its own parent. A key added to one class appears in
        /// the other only if it is declared there too.
        /// </summary>
        public class FormThemeOverride
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// Built from "FormThemeOverride", so every key below is distinct from the same-named
            /// key in FormThemeAddition.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("FormThemeOverride");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");
        }

        /// <summary>
        /// Holds keys for a record kind named EmailAddress, with only three property keys.
        /// </summary>
        public class EmailAddress
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }

            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("EmailAddress");
            /// <summary>
            /// The C# field cannot be named EmailAddress, because a member may not share its
            /// enclosing type's name. So the field takes a Property suffix, while the key string
            /// stays "EmailAddress".
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailAddressProperty = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailAddress");
            /// <summary>
            /// EmailRecipientId also appears on EmailReportRecipient: the same string on a
            /// different parent, so the two are different keys.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailRecipientId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailRecipientId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
        }
        
        /// <summary>
        /// Holds keys for the strings Id, EmailReportId, EmailRecipientId, Hierarchy and IsDeleted.
        /// The fields are not in alphabetical order, which changes nothing, since each reads only
        /// _parentKey.
        /// </summary>
        public class EmailReportRecipient
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            
            /// <summary>
            /// Declared ahead of the five keys below. The string "EmailReportRecipient" must differ
            /// from EmailReportRecipientHierarchy's parent string to keep the two classes' keys
            /// apart.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("EmailReportRecipient");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailRecipientId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailRecipientId");
            /// <summary>
            /// Hierarchy is a single string key on this class. EmailReportRecipientHierarchy is a
            /// separate class with its own parent accessor.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Hierarchy = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Hierarchy");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
        }

        /// <summary>
        /// Holds three keys: EmailReportId, IntelligentKeyValues and Id.
        /// </summary>
        public class EmailReportIncrementalHistory
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }

            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("EmailReportIncrementalHistory");
            /// <summary>
            /// EmailReportId recurs in EmailReportRecipient, EmailReportIncrementalHistory and
            /// EmailReportLastRun, each time built on its own class's parent.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IntelligentKeyValues = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IntelligentKeyValues");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
        }

        /// <summary>
        /// Holds keys for the strings Id, LastRunDateTime and EmailReportId, in the same
        /// parent-first layout as the other classes.
        /// </summary>
        public class EmailReportLastRun
        {
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }

            /// <summary>
            /// Must stay above the three keys that read it, so none of them receives null as its
            /// parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("EmailReportLastRun");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastRunDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastRunDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportId");
        }

        public partial class EmailReportRecipientHierarchy
        {
            /// <summary>
            /// Returns the class's static _parentKey field, yielding the same instance on every
            /// call, in the same way as the accessors in the other classes.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
        
    }
}
