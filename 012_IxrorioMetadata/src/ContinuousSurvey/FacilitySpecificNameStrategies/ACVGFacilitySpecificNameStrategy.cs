/*
 * Gives the continuous survey code the ACVG facility's inspection and survey folder names, each
 * taken from a Wkmk metadata key. AppliesTo matches only
 * WellKnownFacilityCode.AlternatingCurrentVoltageGradient. InspectionColumns and
 * SurveyFolderColumns build their lists from the parents held by the metadata model passed to the
 * constructor. Each list drops virtual fields and a fixed set of key and audit columns.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies {
	public class ACVGFacilitySpecificNameStrategy : ContinuousSurveyFacilitySpecificNameStrategyBase {
		public ACVGFacilitySpecificNameStrategy(IMetaPropertyProviderModel metaPropertyProviderModel) : base(metaPropertyProviderModel) {}

		public override string TableName => Wkmk.ACVGInspection.AsMetaParentKey().ParentName;
		
		/// <summary>
		/// This names the folder link column on the inspection parent. Surveyor, SurveyVendor,
		/// PipelineId, SurveyName and SurveyDate instead name columns of the survey folder parent.
		/// </summary>
		public override string SurveyFolderId => Wkmk.ACVGInspection.ACVGSurveyFolderId.PropertyName;

		public override string PlotPoint => Wkmk.ACVGInspection.ACVGInspectionPlotThisPoint.PropertyName;

		public override string Point => Wkmk.ACVGInspection.ACVGInspectionPoint.PropertyName;

		public override string Alpha => Wkmk.ACVGInspection.ACVGInspectionPointAlpha.PropertyName;

		public override string OriginalPoint => Wkmk.ACVGInspection.ACVGInspectionOriginalPoint.PropertyName;

		public override string OriginalAlpha => Wkmk.ACVGInspection.ACVGInspectionOriginalPointAlpha.PropertyName;

		public override string SurveyFolderTableName => Wkmk.ACVGSurveyFolder.AsMetaParentKey().ParentName;

		public override string Surveyor => Wkmk.ACVGSurveyFolder.ACVGSurveySurveyor.PropertyName;

		public override string SurveyVendor => Wkmk.ACVGSurveyFolder.ACVGSurveyVendor.PropertyName;

		public override string PipelineId => Wkmk.ACVGSurveyFolder.PipelineId.PropertyName;

		public override string SurveyName => Wkmk.ACVGSurveyFolder.ACVGSurveyName.PropertyName;

		public override string SurveyDate => Wkmk.ACVGSurveyFolder.ACVGSurveyStartDate.PropertyName;

		/// <summary>
		/// Plain equality, so exactly one facility code returns true.
		/// </summary>
		public override bool AppliesTo(FacilityCode facilityCode) => facilityCode == WellKnownFacilityCode.AlternatingCurrentVoltageGradient;
		
		public override IEnumerable<string> InspectionColumns {
			get {
				// Seven names are excluded from the inspection columns: the folder link, Id,
				// IsDeleted and the created/last-update time and user fields.
				var ignore = new[] {
					Wkmk.ACVGInspection.ACVGSurveyFolderId.PropertyName,
					Wkmk.ACVGInspection.Id.PropertyName, Wkmk.ACVGInspection.IsDeleted.PropertyName,
					Wkmk.ACVGInspection.CreatedDateTime.PropertyName, Wkmk.ACVGInspection.CreatedUserProfileId.PropertyName,
					Wkmk.ACVGInspection.LastUpdateDateTime.PropertyName, Wkmk.ACVGInspection.LastUserProfileId.PropertyName
				};
				// The ignore array is rebuilt and the query re-created on every read of the
				// property. Filtering runs only when the caller enumerates, and runs again on each
				// enumeration. A null model throws on the GetParent call, when the getter is read
				// rather than when the result is enumerated.
				return MetaPropertyProviderModel.GetParent(Wkmk.ACVGInspection.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}

		public override IEnumerable<string> SurveyFolderColumns {
			get {
				// The survey name and start date are excluded because SurveyName and SurveyDate
				// expose them directly. Id, IsDeleted and the four audit fields are excluded as
				// well, eight names in total.
				var ignore = new[] {
					Wkmk.ACVGSurveyFolder.ACVGSurveyName.PropertyName, Wkmk.ACVGSurveyFolder.ACVGSurveyStartDate.PropertyName,
					Wkmk.ACVGSurveyFolder.Id.PropertyName, Wkmk.ACVGSurveyFolder.IsDeleted.PropertyName,
					Wkmk.ACVGSurveyFolder.CreatedDateTime.PropertyName, Wkmk.ACVGSurveyFolder.CreatedUserProfileId.PropertyName,
					Wkmk.ACVGSurveyFolder.LastUpdateDateTime.PropertyName, Wkmk.ACVGSurveyFolder.LastUserProfileId.PropertyName
				};
				return MetaPropertyProviderModel.GetParent(Wkmk.ACVGSurveyFolder.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}
	}
}
