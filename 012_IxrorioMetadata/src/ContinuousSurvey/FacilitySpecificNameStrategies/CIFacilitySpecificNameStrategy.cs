/*
 * Supplies the CI facility's table and column names, drawn from Wkmk keys, to continuous survey
 * code. It is chosen when AppliesTo sees WellKnownFacilityCode.CloseIntervalInspection. Unlike the
 * base default, it also reports two reading columns. The column-list getters filter the inspection
 * and survey folder parents fetched from the metadata model, keeping non-virtual properties
 * outside a fixed ignore list.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies {
	public class CIFacilitySpecificNameStrategy : ContinuousSurveyFacilitySpecificNameStrategyBase {
		public CIFacilitySpecificNameStrategy(IMetaPropertyProviderModel metaPropertyProviderModel) : base(metaPropertyProviderModel) {}

		public override string TableName => Wkmk.CIInspection.AsMetaParentKey().ParentName;

		public override string SurveyFolderId => Wkmk.CIInspection.CISurveyFolderId.PropertyName;

		public override string PlotPoint => Wkmk.CIInspection.CIInspectionPlotThisPoint.PropertyName;

		public override string Point => Wkmk.CIInspection.CIInspectionPoint.PropertyName;

		public override string Alpha => Wkmk.CIInspection.CIInspectionPointAlpha.PropertyName;

		public override string OriginalPoint => Wkmk.CIInspection.CIInspectionOriginalPoint.PropertyName;

		public override string OriginalAlpha => Wkmk.CIInspection.CIInspectionOriginalPointAlpha.PropertyName;

		public override string SurveyFolderTableName => Wkmk.CISurveyFolder.AsMetaParentKey().ParentName;

		public override string Surveyor => Wkmk.CISurveyFolder.CISurveySurveyor.PropertyName;

		public override string SurveyVendor => Wkmk.CISurveyFolder.CISurveyVendor.PropertyName;

		public override string PipelineId => Wkmk.CISurveyFolder.PipelineId.PropertyName;

		public override string SurveyName => Wkmk.CISurveyFolder.CISurveyName.PropertyName;

		public override string SurveyDate => Wkmk.CISurveyFolder.CISurveyStartDate.PropertyName;

		public override bool AppliesTo(FacilityCode facilityCode) => facilityCode == WellKnownFacilityCode.CloseIntervalInspection;

		public override IEnumerable<string> InspectionColumns {
			get {
				// Key, soft-delete and audit names are removed from the result. The point, alpha
				// and plot-this-point columns are not listed, so they are still returned.
				var ignore = new[] {
					Wkmk.CIInspection.CISurveyFolderId.PropertyName, Wkmk.CIInspection.Id.PropertyName,
					Wkmk.CIInspection.IsDeleted.PropertyName, Wkmk.CIInspection.CreatedDateTime.PropertyName,
					Wkmk.CIInspection.CreatedUserProfileId.PropertyName, Wkmk.CIInspection.LastUpdateDateTime.PropertyName,
					Wkmk.CIInspection.LastUserProfileId.PropertyName
				};
				// Virtual properties are skipped first, then ignored names, and each survivor is
				// reduced to its PropertyName. Example: Id, CIInspectionPoint and a virtual
				// property give only CIInspectionPoint. The filtering is deferred until the caller
				// enumerates.
				return MetaPropertyProviderModel.GetParent(Wkmk.CIInspection.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}

		public override IEnumerable<string> SurveyFolderColumns {
			get {
				// The survey name and start date are left out because SurveyName and SurveyDate
				// already return them. Id, IsDeleted and the audit fields are left out too.
				// Surveyor, vendor and PipelineId are kept.
				var ignore = new[] {
					Wkmk.CISurveyFolder.CISurveyName.PropertyName, Wkmk.CISurveyFolder.CISurveyStartDate.PropertyName,
					Wkmk.CISurveyFolder.Id.PropertyName, Wkmk.CISurveyFolder.IsDeleted.PropertyName,
					Wkmk.CISurveyFolder.CreatedDateTime.PropertyName, Wkmk.CISurveyFolder.CreatedUserProfileId.PropertyName,
					Wkmk.CISurveyFolder.LastUpdateDateTime.PropertyName, Wkmk.CISurveyFolder.LastUserProfileId.PropertyName
				};
				return MetaPropertyProviderModel.GetParent(Wkmk.CISurveyFolder.AsMetaParentKey()).GetProperties().Where(p => p.FieldType != FieldType.Virtual)
				                                .Where(p => !ignore.Contains(p.MetaPropertyKey.PropertyName)).Select(p => p.MetaPropertyKey.PropertyName);
			}
		}

		/// <summary>
		/// This overrides the empty base default with the structure IRF and structure PS inspection
		/// columns, in that order. A new two-element array is returned on every read.
		/// </summary>
		public override IEnumerable<string> ReadingColumns =>
				new[] { Wkmk.CIInspection.CIInspectionStructureIRF.PropertyName, Wkmk.CIInspection.CIInspectionStructurePS.PropertyName };
	}
}
