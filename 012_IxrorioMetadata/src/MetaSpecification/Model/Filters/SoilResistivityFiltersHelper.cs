/*
 * Builds the default filter criteria for soil resistivity survey data. Survey folders get start
 * date, surveyor and vendor criteria. Readings get a milepost range plus four alternative criteria
 * returned through orFilters. Each criterion is produced by the caller's filterCreator, with only
 * key and operator given and null for the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class SoilResistivityFiltersHelper : ContinuousFilterHelperBase {
        public SoilResistivityFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.SoilResistivity;
            }
        }
        /// <summary>
        /// Iterator, so these three criteria are created on each enumeration rather than once per
        /// call.
        /// </summary>
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            yield return filterCreator(Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyVendor, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            // Score and classification use Contains, while soil resistivity and conductivity both
            // use IsBetween, so both take a lower and an upper bound.
            orFilters = new[] {
                filterCreator(Wkmk.SoilResistivityInspection.SoilResistivityInspectionIndicationScore, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.SoilResistivityInspection.SoilResistivityInspectionIndicationClassification, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.SoilResistivityInspection.SoilResistivityInspectionSoilResistivity, FilterOperator.IsBetween, null, null, null), 
                filterCreator(Wkmk.SoilResistivityInspection.Conductivity, FilterOperator.IsBetween, null, null, null)
            };
            // Returned only after orFilters is assigned, as the out parameter requires. It holds
            // just the milepost range.
            return new[] {
                filterCreator(Wkmk.SoilResistivityInspection.SoilResistivityInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
