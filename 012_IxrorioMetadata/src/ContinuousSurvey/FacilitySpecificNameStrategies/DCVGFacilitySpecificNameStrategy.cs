/*
 * Provides the DCVG facility's inspection and survey folder names for continuous survey code,
 * resolving each through a Wkmk metadata key. AppliesTo matches only
 * WellKnownFacilityCode.DirectCurrentVoltageGradient. The column-list getters take the inspection
 * or survey folder parent from the constructor-supplied metadata model. They keep each non-virtual
 * property whose name is not in a fixed list of key and audit fields.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies {
	public class DCVGFacilitySpecificNameStrategy : ContinuousSurveyFacilitySpecificNameStrategyBase {
		public DCVGFacilitySpecificNameStrategy(IMetaPropertyProviderModel metaPropertyProviderModel) : base(metaPropertyProviderModel) { }

		public override string TableName => Wkmk.DCVGInspection.AsMetaParentKey().ParentName;

		public override string SurveyFolderId => Wkmk.DCVGInspection.DCVGSurveyFolderId.PropertyName;

		public override string PlotPoint => Wkmk.DCVGInspection.DCVGInspectionPlotThisPoint.PropertyName;

		public override string Point => Wkmk.DCVGInspection.DCVGInspectionPoint.PropertyName;

		public override string Alpha => Wkmk.DCVGInspection.DCVGInspectionPointAlpha.PropertyName;

		public override string OriginalPoint => Wkmk.DCVGInspection.DCVGInspectionOriginalPoint.PropertyName;

		public override string OriginalAlpha => Wkmk.DCVGInspection.DCVGInspectionOriginalPointAlpha.PropertyName;

		public override string SurveyFolderTableName => Wkmk.DCVGSurveyFolder.AsMetaParentKey().ParentName;

		public override string Surveyor => Wkmk.DCVGSurveyFolder.DCVGSurveySurveyor.PropertyName;

		public override string SurveyVendor => Wkmk.DCVGSurveyFolder.DCVGSurveyVendor.PropertyName;

		public override string PipelineId => Wkmk.DCVGSurveyFolder.PipelineId.PropertyName;

		public override string SurveyName => Wkmk.DCVGSurveyFolder.DCVGSurveyName.PropertyName;

		public override string SurveyDate => Wkmk.DCVGSurveyFolder.DCVGSurveyStartDate.PropertyName;

		public override bool AppliesTo(FacilityCode facilityCode) => facilityCode == WellKnownFacilityCode.DirectCurrentVoltageGradient;

		public override IEnumerable<string> InspectionColumns {
			get {
				// These seven names are excluded from the inspection columns. The other named
				// inspection columns, such as Point and OriginalAlpha, are not excluded.
				var ignore = new[] {
					Wkmk.DCVGInspection.DCVGSurveyFolderId.PropertyName, Wkmk.DCVGInspection.Id.PropertyName,
					Wkmk.DCVGInspection.IsDeleted.PropertyName, Wkmk.DCVGInspection.CreatedDateTime.PropertyName,
					Wkmk.DCVGInspection.CreatedUserProfileId.PropertyName, Wkmk.DCVGInspection.LastUpdateDateTime.PropertyName,
					Wkmk.DCVGInspection.LastUserProfileId.PropertyName
				};
				// Names are matched against ignore with ordinal, case-sensitive comparison, so a
				// name differing only in case would be kept. The Where and Select steps are
				// deferred until the caller enumerates.
				return MetaPropertyProviderModel.GetParent(Wkmk.DCVGInspection.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}

		public override IEnumerable<string> SurveyFolderColumns {
			get {
				// The name and start date are dropped because SurveyName and SurveyDate give them
				// separately. Id, IsDeleted and the audit fields are dropped as well.
				var ignore = new[] {
					Wkmk.DCVGSurveyFolder.DCVGSurveyName.PropertyName, Wkmk.DCVGSurveyFolder.DCVGSurveyStartDate.PropertyName,
					Wkmk.DCVGSurveyFolder.Id.PropertyName, Wkmk.DCVGSurveyFolder.IsDeleted.PropertyName,
					Wkmk.DCVGSurveyFolder.CreatedDateTime.PropertyName, Wkmk.DCVGSurveyFolder.CreatedUserProfileId.PropertyName,
					Wkmk.DCVGSurveyFolder.LastUpdateDateTime.PropertyName, Wkmk.DCVGSurveyFolder.LastUserProfileId.PropertyName
				};
				// The same non-virtual, not-ignored filter as InspectionColumns, applied to the
				// survey folder parent. It is rebuilt each time the property is read.
				return MetaPropertyProviderModel.GetParent(Wkmk.DCVGSurveyFolder.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}
	}
}
