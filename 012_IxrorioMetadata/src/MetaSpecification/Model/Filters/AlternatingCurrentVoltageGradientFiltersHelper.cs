/*
 * Builds the default filter criteria for AC voltage gradient data. There are three survey-folder
 * criteria, a milepost range for readings, and five alternative reading criteria handed back
 * through orFilters. All criteria come from the caller's filterCreator with null values, so any
 * actual bounds or search text are filled in elsewhere.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class AlternatingCurrentVoltageGradientFiltersHelper : ContinuousFilterHelperBase {
        public AlternatingCurrentVoltageGradientFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.AlternatingCurrentVoltageGradient;
            }
        }
        /// <summary>
        /// Lazy iterator: each enumeration calls filterCreator again for start date, surveyor and
        /// vendor, in that order.
        /// </summary>
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            yield return filterCreator(Wkmk.ACVGSurveyFolder.ACVGSurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.ACVGSurveyFolder.ACVGSurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.ACVGSurveyFolder.ACVGSurveyVendor, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            // Score, classification, anomaly direction and holiday use Contains, and decibel
            // reading uses IsBetween. The value arguments are all null.
            orFilters = new[] {
                filterCreator(Wkmk.ACVGInspection.ACVGInspectionIndicationScore, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.ACVGInspection.ACVGInspectionIndicationClassification, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.ACVGInspection.DecibelReading, FilterOperator.IsBetween, null, null, null),
                filterCreator(Wkmk.ACVGInspection.AnomalyDirection, FilterOperator.Contains, null, null, null),
                filterCreator(Wkmk.ACVGInspection.Holiday, FilterOperator.Contains, null, null, null)
            };
            // Unlike the folder filters, this runs eagerly: filterCreator has already run six
            // times by the time this array is returned.
            return new[]{
                filterCreator(Wkmk.ACVGInspection.ACVGInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
