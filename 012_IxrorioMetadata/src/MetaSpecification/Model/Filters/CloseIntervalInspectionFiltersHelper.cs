/*
 * Builds the default filter criteria for close-interval inspection data. Survey folders get four
 * criteria, including an interval. Readings get a milepost range plus alternative criteria that
 * test structure PS and IRF. Each criterion comes from the caller's filterCreator, and all but one
 * pass null for every argument after the operator.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class CloseIntervalInspectionFiltersHelper : ContinuousFilterHelperBase {
        public CloseIntervalInspectionFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.CloseIntervalInspection;
            }
        }
        /// <summary>
        /// Iterator yielding start date, surveyor, vendor and interval. filterCreator runs only as
        /// these are enumerated.
        /// </summary>
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            yield return filterCreator(Wkmk.CISurveyFolder.CISurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.CISurveyFolder.CISurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.CISurveyFolder.CISurveyVendor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.CISurveyFolder.CISurveyInterval, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            // Structure PS and structure IRF each appear twice: once with IsMissing and once with
            // EqualMetaPropertyValue and null arguments.
            orFilters = new[]{
                filterCreator(Wkmk.CIInspection.CIInspectionStructurePS, FilterOperator.IsMissing, null, null, null),
                filterCreator(Wkmk.CIInspection.CIInspectionStructurePS, FilterOperator.EqualMetaPropertyValue, null, null, null),
                filterCreator(Wkmk.CIInspection.CIInspectionStructureIRF, FilterOperator.IsMissing, null, null, null),
                filterCreator(Wkmk.CIInspection.CIInspectionStructureIRF, FilterOperator.EqualMetaPropertyValue, null, null, null),
                filterCreator(Wkmk.CIInspection.CIInspectionStructurePS, FilterOperator.EqualMetaPropertyValue, Wkmk.CIInspection.CIInspectionStructureIRF, null, null)
            };
            // filterCreator has already run five times for orFilters; this sixth call makes the
            // milepost range that is returned.
            return new[] { 
                filterCreator(Wkmk.CIInspection.CIInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
