/*
 * Builds the default filter criteria for AC close-interval inspection data, one set for its survey
 * folders and one for its readings. Each criterion comes from the caller's filterCreator with only
 * a meta-property key and an operator, and null for the remaining arguments. The base class uses
 * MyFacilityCode to pick this helper for a facility and to find its folder and reading parents.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class AcCloseIntervalInspectionFiltersHelper : ContinuousFilterHelperBase {
        public AcCloseIntervalInspectionFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.AcCloseIntervalInspection;
            }
        }
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            // An iterator, so filterCreator runs only while the caller enumerates, and again on
            // each new enumeration. It yields in this order: start date, surveyor, vendor,
            // interval.
            yield return filterCreator(Wkmk.ACCISurveyFolder.ACCISurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.ACCISurveyFolder.ACCISurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.ACCISurveyFolder.ACCISurveyVendor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.ACCISurveyFolder.ACCISurveyInterval, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            orFilters = new[] {
                filterCreator(Wkmk.ACCIInspection.ACCIInspectionACPS, FilterOperator.IsMissing, null, null, null)
            };
            return new[]{
                filterCreator(Wkmk.ACCIInspection.ACCIInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
