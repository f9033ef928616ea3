/*
 * Defines fixed metadata keys for a set of record kinds, each nested in Wkmk as its own class.
 * Every nested class first builds one private MetaParentKey from a string naming its record kind,
 * then a run of public MetaPropertyKey fields, each built from that parent key plus a
 * property-name string, so each property key is tied to the parent of the class it sits in.
 * Callers read these static fields to refer to a record kind or one of its properties by key
 * rather than by raw string. Classes with an AsMetaParentKey method hand out their parent key
 * through it. All keys are static readonly, created once when their class is initialized and
 * shared by every caller.
 */
namespace Ixrorio.Metadata
{
		public partial class Wkmk
		{
				public partial class PipelineMaintenance
				{
						/// <summary>
						/// The parent key must stay above the property keys, because C# runs static
						/// field initializers in textual order within a declaration. A
						/// MetaPropertyKey moved above this line would be constructed while
						/// _parentKey is still null.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PipelineMaintenance");
						/// <summary>
						/// Each string argument repeats the name of its field. The string is what
						/// the key is built from, so renaming the C# field leaves the key's text
						/// unchanged, and editing the string changes the key while every caller
						/// still compiles.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
						/// <summary>
						/// Id, IsDeleted and the Created and LastUpdate keys recur in several
						/// classes below. Each copy is built with its own class's parent key, so
						/// for example Wkmk.PipelineMaintenance.Id and Wkmk.ProbeInspection.Id are
						/// separate objects with different parents.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						/// <summary>
						/// IsDeleted here belongs to the PipelineMaintenance parent only; a key of
						/// the same name in another class carries that class's parent instead.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
						/// <summary>
						/// PipelineId is a separate key from
						/// PopulationClassificationSegment.PipelineId below, even though the two
						/// strings match, because the parent keys passed in differ.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceReferenceNumber = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceReferenceNumber");
						/// <summary>
						/// The three repair date keys differ only in the Corrected, Found and
						/// Initiated parts of their strings, so a typo in one of those words yields
						/// a different key rather than a failure at this line.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceRepairCorrectedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceRepairCorrectedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceRepairFoundDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceRepairFoundDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceRepairInitiatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceRepairInitiatedDateTime");
						/// <summary>
						/// PipelineMaintenanceRepairRemark follows the three date keys in
						/// alphabetical order. Order among property keys has no effect, because
						/// each one depends only on _parentKey.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceRepairRemark = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceRepairRemark");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Priority = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Priority");
						/// <summary>
						/// RepairCode carries no PipelineMaintenance prefix, unlike the keys above
						/// it. Look it up by this exact string.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey RepairCode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "RepairCode");
						/// <summary>
						/// PipelineMaintenanceImages sits after RepairCode, outside the
						/// alphabetical run above. Its place in the list changes nothing, since
						/// each property key reads only _parentKey.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceImages = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceImages");
				}

				/// <summary>
				/// Keys for a segment record that has both a start and an end location. Every
				/// location property comes as a start key and an End key, while CensusDateTime, Id,
				/// PipelineId, PopulationClassification and IsDeleted have no end partner.
				/// </summary>
				public class PopulationClassificationSegment
				{
						/// <summary>
						/// Must stay above the property keys that pass it to their constructors,
						/// for the textual-order reason given for PipelineMaintenance.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PopulationClassificationSegment");
						/// <summary>
						/// SeriesId pairs with EndSeriesId. The end form only adds an End prefix,
						/// whereas the milepost keys place End after the
						/// PopulationClassificationSegment prefix.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SeriesId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SeriesId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EndSeriesId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EndSeriesId");
						/// <summary>
						/// Milepost and RelativeMilepost are separate keys, each with its own End
						/// partner, giving four distinct milepost keys in all.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationSegmentMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationSegmentMilepost");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationSegmentRelativeMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationSegmentRelativeMilepost");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationSegmentEndMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationSegmentEndMilepost");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationSegmentEndRelativeMilepost = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationSegmentEndRelativeMilepost");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CensusDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CensusDateTime");
						/// <summary>
						/// The end description key is EndLocationDescription, while its start
						/// partner below is PopulationClassificationLocationDescription.
						/// String-based lookups must use these two exact, differently prefixed
						/// names.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EndLocationDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EndLocationDescription");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassification = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassification");
						/// <summary>
						/// From here, start and end keys share the PopulationClassification prefix
						/// and differ only by End. For example, PopulationClassificationLatitude
						/// pairs with PopulationClassificationEndLatitude.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationElevation = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationElevation");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndElevation = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndElevation");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndGPSAccuracy = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndGPSAccuracy");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndLatitude = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndLatitude");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndLongitude = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndLongitude");
						/// <summary>
						/// Point and PointAlpha are two distinct keys at the end location, and
						/// again at the start location below. Each is built independently from the
						/// same parent.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndPoint");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationEndPointAlpha = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationEndPointAlpha");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationGPSAccuracy = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationGPSAccuracy");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationLatitude = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationLatitude");
						/// <summary>
						/// The start location description key, the partner of
						/// EndLocationDescription above.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationLocationDescription = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationLocationDescription");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationLongitude = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationLongitude");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationPoint");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PopulationClassificationPointAlpha = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PopulationClassificationPointAlpha");
						/// <summary>
						/// IsDeleted comes last here rather than in alphabetical position. Where it
						/// sits does not change the key it produces.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

						/// <summary>
						/// Returns the private parent key. The same instance comes back on every
						/// call, because the field is static readonly and cannot be reassigned.
						/// Callers get the record-kind key here without access to _parentKey.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Keys for per-probe settings. Activate-prefixed keys sit alongside Minimum and
				/// Maximum keys for CheckRead, ImbalanceReading, PBNDialReading and
				/// ProbeCorrosionRate. ActivateImbalanceReadingDescriptor, ActivateProbeInFlow and
				/// ActivateTestInstrument have no Minimum or Maximum key.
				/// </summary>
				public class ProbeInformation
				{
						/// <summary>
						/// Declared before every property key in this class, so each constructor
						/// below receives an initialized parent.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("ProbeInformation");
						/// <summary>
						/// Each Activate key's suffix also appears as a key name in
						/// ProbeInspection, for example ActivateCheckRead and CheckRead. The two
						/// are still different keys, since their strings and their parents differ.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCheckRead = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCheckRead");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateImbalanceReading = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateImbalanceReading");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateImbalanceReadingDescriptor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateImbalanceReadingDescriptor");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePBNDialReading = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePBNDialReading");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateProbeCorrosionRate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateProbeCorrosionRate");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateProbeInFlow = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateProbeInFlow");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateTestInstrument = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateTestInstrument");
						/// <summary>
						/// Bounded readings declare Maximum before Minimum, following alphabetical
						/// order. Both keys must be used by their exact strings.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CheckReadMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CheckReadMaximum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CheckReadMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CheckReadMinimum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
						/// <summary>
						/// FacilityId and FacilityInformationId are distinct keys with different
						/// strings, so pick the one whose exact name a caller needs.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ImbalanceReadingMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ImbalanceReadingMaximum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ImbalanceReadingMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ImbalanceReadingMinimum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
						/// <summary>
						/// PBNDialReading bounds follow the same Maximum and Minimum naming as
						/// CheckRead, ImbalanceReading and ProbeCorrosionRate.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PBNDialReadingMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PBNDialReadingMaximum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PBNDialReadingMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PBNDialReadingMinimum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeCorrosionRateMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeCorrosionRateMaximum");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeCorrosionRateMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeCorrosionRateMinimum");
						/// <summary>
						/// ProbeFactor and ProbeType have no Activate key or bounds in this class.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeFactor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeFactor");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeType");

						/// <summary>
						/// Returns the ProbeInformation parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Keys for an inspection record. Each suffix of a ProbeInformation Activate key
				/// appears here as a key of the same name, bound to the ProbeInspection parent
				/// instead.
				/// </summary>
				public class ProbeInspection
				{
						/// <summary>
						/// Must precede the property keys below, for the same initialization-order
						/// reason as the other classes.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("ProbeInspection");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CheckRead = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CheckRead");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
						/// <summary>
						/// FacilityInspectionId differs in string from ProbeInformation's
						/// FacilityInformationId and ProbeMaintenance's FacilityMaintenanceId, so
						/// the three keys are never interchangeable.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ImbalanceReading = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ImbalanceReading");
						/// <summary>
						/// ImbalanceReadingDescriptor is its own key, separate from
						/// ImbalanceReading.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ImbalanceReadingDescriptor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ImbalanceReadingDescriptor");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PBNDialReading = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PBNDialReading");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeCorrosionRate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeCorrosionRate");
						/// <summary>
						/// ProbeCorrosionRateDerivedField is a separate key from
						/// ProbeCorrosionRate. The strings differ, so the two name different
						/// properties.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeCorrosionRateDerivedField = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeCorrosionRateDerivedField");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeInFlow = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeInFlow");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TestInstrument = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TestInstrument");

						/// <summary>
						/// Returns the ProbeInspection parent key, the same static instance on each
						/// call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Holds the recurring Id, IsDeleted, Created and LastUpdate keys plus
				/// FacilityMaintenanceId and ProbeRepairCode.
				/// </summary>
				public class ProbeMaintenance
				{
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("ProbeMaintenance");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
						/// <summary>
						/// ProbeRepairCode differs from PipelineMaintenance.RepairCode in both its
						/// string and its parent key.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ProbeRepairCode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ProbeRepairCode");

						/// <summary>
						/// Returns the ProbeMaintenance parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Shares all ten of its property names with PromptThemeOverride. Only the parent
				/// key string differs, so the class a caller picks decides which parent the keys
				/// carry.
				/// </summary>
				public class PromptThemeAddition
				{
						/// <summary>
						/// Parent string for the addition variant. PromptThemeOverride below uses
						/// its own string, so the two sets of keys stay apart.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PromptThemeAddition");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
						/// <summary>
						/// SerializedContent is one key here. Whatever format its value has is not
						/// set by this class.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");
						/// <summary>
						/// GroupDetailInspectionPrompts and NumberOfDetailRecords follow
						/// UserProfileId out of alphabetical order. They are the two keys the
						/// prompt theme classes have beyond the summary theme classes.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey GroupDetailInspectionPrompts = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "GroupDetailInspectionPrompts");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NumberOfDetailRecords = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfDetailRecords");

						/// <summary>
						/// Returns the PromptThemeAddition parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Has the same ten property names as PromptThemeAddition under the parent string
				/// PromptThemeOverride. Each class builds its own keys, so editing one list does
				/// not change the other.
				/// </summary>
				public class PromptThemeOverride
				{
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PromptThemeOverride");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");
						/// <summary>
						/// Keep these two keys in step with PromptThemeAddition if the two property
						/// lists are meant to match.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey GroupDetailInspectionPrompts = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "GroupDetailInspectionPrompts");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NumberOfDetailRecords = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfDetailRecords");

						/// <summary>
						/// Returns the PromptThemeOverride parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Eight property keys, matching the first eight of the prompt theme classes,
				/// without GroupDetailInspectionPrompts and NumberOfDetailRecords.
				/// </summary>
				public class SummaryThemeAddition
				{
						/// <summary>
						/// Parent string for the summary addition variant, distinct from
						/// SummaryThemeOverride's.
						/// </summary>
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SummaryThemeAddition");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");

						/// <summary>
						/// Returns the SummaryThemeAddition parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Same eight property names as SummaryThemeAddition under the parent string
				/// SummaryThemeOverride, each key built separately.
				/// </summary>
				public class SummaryThemeOverride
				{
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SummaryThemeOverride");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "BasedOnMode");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SerializedContent");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeAccessLevel");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ThemeType");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");

						/// <summary>
						/// Returns the SummaryThemeOverride parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Keys for AttributeName, ParentName, PropertyName and Value, plus the recurring
				/// Id, IsDeleted, Created and LastUpdate keys.
				/// </summary>
				public class PropertyAddition
				{
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PropertyAddition");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AttributeName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AttributeName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
						/// <summary>
						/// ParentName and PropertyName are ordinary property keys of this class.
						/// They are built the same way as every other key and are not MetaParentKey
						/// objects.
						/// </summary>
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ParentName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ParentName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PropertyName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PropertyName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Value = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Value");

						/// <summary>
						/// Returns the PropertyAddition parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				/// <summary>
				/// Shares the AttributeName, Id, ParentName, PropertyName and Value keys with
				/// PropertyAddition, but has none of the Created, LastUpdate, LastUserProfileId or
				/// IsDeleted keys.
				/// </summary>
				public class PropertyOverride
				{
						private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("PropertyOverride");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AttributeName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AttributeName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ParentName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ParentName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PropertyName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PropertyName");
						public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Value = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Value");

						/// <summary>
						/// Returns the PropertyOverride parent key, the same static instance on
						/// each call.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}

				public partial class RectifierAnodeInformation
				{
						/// <summary>
						/// Returns RectifierAnodeInformation's static _parentKey, the same instance
						/// on each call. Callers use it in the same way as the other classes'
						/// AsMetaParentKey methods.
						/// </summary>
						public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
						{
								return _parentKey;
						}
				}
		}
}
