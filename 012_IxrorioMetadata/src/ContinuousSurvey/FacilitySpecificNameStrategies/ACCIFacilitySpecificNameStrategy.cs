/*
 * Maps the ACCI facility onto the table and column names used by continuous survey code. Every
 * name is read from a Wkmk metadata key rather than written as a literal. AppliesTo selects this
 * strategy for WellKnownFacilityCode.AcCloseIntervalInspection. The single-name properties point
 * into the inspection parent (TableName through OriginalAlpha) or the survey folder parent
 * (SurveyFolderTableName onward). The two column-list getters ask the injected metadata model for
 * the remaining stored properties.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies {
	public class ACCIFacilitySpecificNameStrategy : ContinuousSurveyFacilitySpecificNameStrategyBase {
		public ACCIFacilitySpecificNameStrategy(IMetaPropertyProviderModel metaPropertyProviderModel) : base(metaPropertyProviderModel) { }

		public override string TableName => Wkmk.ACCIInspection.AsMetaParentKey().ParentName;

		public override string SurveyFolderId => Wkmk.ACCIInspection.ACCISurveyFolderId.PropertyName;

		public override string PlotPoint => Wkmk.ACCIInspection.ACCIInspectionPlotThisPoint.PropertyName;

		public override string Point => Wkmk.ACCIInspection.ACCIInspectionPoint.PropertyName;

		public override string Alpha => Wkmk.ACCIInspection.ACCIInspectionPointAlpha.PropertyName;

		public override string OriginalPoint => Wkmk.ACCIInspection.ACCIInspectionOriginalPoint.PropertyName;

		public override string OriginalAlpha => Wkmk.ACCIInspection.ACCIInspectionOriginalPointAlpha.PropertyName;

		public override string SurveyFolderTableName => Wkmk.ACCISurveyFolder.AsMetaParentKey().ParentName;

		public override string Surveyor => Wkmk.ACCISurveyFolder.ACCISurveySurveyor.PropertyName;

		public override string SurveyVendor => Wkmk.ACCISurveyFolder.ACCISurveyVendor.PropertyName;

		public override string PipelineId => Wkmk.ACCISurveyFolder.PipelineId.PropertyName;

		public override string SurveyName => Wkmk.ACCISurveyFolder.ACCISurveyName.PropertyName;

		public override string SurveyDate => Wkmk.ACCISurveyFolder.ACCISurveyStartDate.PropertyName;

		public override bool AppliesTo(FacilityCode facilityCode) => facilityCode == WellKnownFacilityCode.AcCloseIntervalInspection;

		public override IEnumerable<string> InspectionColumns {
			get {
				// The folder key, Id, IsDeleted and the four audit fields are dropped. Point,
				// Alpha and the other inspection names returned above are not in this list, so
				// they also appear in InspectionColumns.
				var ignore = new[] {
					Wkmk.ACCIInspection.ACCISurveyFolderId.PropertyName, Wkmk.ACCIInspection.Id.PropertyName,
					Wkmk.ACCIInspection.IsDeleted.PropertyName, Wkmk.ACCIInspection.CreatedDateTime.PropertyName,
					Wkmk.ACCIInspection.CreatedUserProfileId.PropertyName, Wkmk.ACCIInspection.LastUpdateDateTime.PropertyName,
					Wkmk.ACCIInspection.LastUserProfileId.PropertyName
				};
				// GetParent and GetProperties run as soon as the getter is called, but the filters
				// and the projection run only when the result is enumerated. A property is kept
				// when its FieldType is not Virtual and its name is not in ignore, using ordinal,
				// case-sensitive matching. Example: properties Id, ACCIInspectionPoint and a
				// virtual field yield just ACCIInspectionPoint.
				return MetaPropertyProviderModel.GetParent(Wkmk.ACCIInspection.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}

		public override IEnumerable<string> SurveyFolderColumns {
			get {
				// Besides Id, IsDeleted and the audit fields, the survey name and start date are
				// removed here, because SurveyName and SurveyDate return them separately.
				// Surveyor, vendor and PipelineId stay in the list.
				var ignore = new[] {
					Wkmk.ACCISurveyFolder.ACCISurveyName.PropertyName, Wkmk.ACCISurveyFolder.ACCISurveyStartDate.PropertyName,
					Wkmk.ACCISurveyFolder.Id.PropertyName, Wkmk.ACCISurveyFolder.IsDeleted.PropertyName,
					Wkmk.ACCISurveyFolder.CreatedDateTime.PropertyName, Wkmk.ACCISurveyFolder.CreatedUserProfileId.PropertyName,
					Wkmk.ACCISurveyFolder.LastUpdateDateTime.PropertyName, Wkmk.ACCISurveyFolder.LastUserProfileId.PropertyName
				};
				return MetaPropertyProviderModel.GetParent(Wkmk.ACCISurveyFolder.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}
	}
}
