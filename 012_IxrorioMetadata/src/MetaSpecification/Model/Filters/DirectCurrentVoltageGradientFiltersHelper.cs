/*
 * Builds the default filter criteria for DC voltage gradient data. There are three survey-folder
 * criteria, a milepost range for readings, and six alternative reading criteria returned through
 * orFilters. All criteria are made by the caller's filterCreator with null for every value
 * argument.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class DirectCurrentVoltageGradientFiltersHelper : ContinuousFilterHelperBase {
        public DirectCurrentVoltageGradientFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.DirectCurrentVoltageGradient;
            }
        }
        /// <summary>
        /// Lazy iterator: filterCreator is invoked for start date, surveyor and vendor only as the
        /// caller enumerates.
        /// </summary>
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            yield return filterCreator(Wkmk.DCVGSurveyFolder.DCVGSurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.DCVGSurveyFolder.DCVGSurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.DCVGSurveyFolder.DCVGSurveyVendor, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            // IR appears twice, with IsLessThan and with IsGreaterThan, so it can be bounded from
            // either side. Signal strength uses IsGreaterThan, soil resistivity uses IsLessThan,
            // and score and classification use Contains.
            orFilters = new[]{
                filterCreator(Wkmk.DCVGInspection.DCVGInspectionIndicationScore, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.DCVGInspection.DCVGInspectionIndicationClassification, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.DCVGInspection.IR, FilterOperator.IsLessThan, null, null, null), 
                filterCreator(Wkmk.DCVGInspection.IR, FilterOperator.IsGreaterThan, null, null, null),
                filterCreator(Wkmk.DCVGInspection.SignalStrength, FilterOperator.IsGreaterThan, null, null, null),
                filterCreator(Wkmk.DCVGInspection.DCVGInspectionSoilResistivity, FilterOperator.IsLessThan, null, null, null)
            };
            // Built after orFilters, so the milepost criterion is the seventh and last
            // filterCreator call in this method.
            return new[]{
                filterCreator(Wkmk.DCVGInspection.DCVGInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
