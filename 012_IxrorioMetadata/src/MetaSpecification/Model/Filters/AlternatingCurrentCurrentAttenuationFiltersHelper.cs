/*
 * Builds the default filter criteria for AC current attenuation data. Survey folders get start
 * date, surveyor and vendor criteria. Readings get a milepost range as the main result, plus a
 * separate set of alternative criteria returned through orFilters. Every criterion is made by the
 * caller's filterCreator, with null in place of any values.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public class AlternatingCurrentCurrentAttenuationFiltersHelper : ContinuousFilterHelperBase {
        public AlternatingCurrentCurrentAttenuationFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm) {
        }
        public override Core.Primitives.FacilityCode MyFacilityCode {
            get {
                return WellKnownFacilityCode.AlternatingCurrentCurrentAttenuation;
            }
        }
        /// <summary>
        /// Yielded lazily, so filterCreator is called during each enumeration and not when this
        /// method is called.
        /// </summary>
        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator) {
            yield return filterCreator(Wkmk.ACCASurveyFolder.ACCASurveyStartDate, FilterOperator.IsBetween, null, null, null);
            yield return filterCreator(Wkmk.ACCASurveyFolder.ACCASurveySurveyor, FilterOperator.Contains, null, null, null);
            yield return filterCreator(Wkmk.ACCASurveyFolder.ACCASurveyVendor, FilterOperator.Contains, null, null, null);
        }
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters) {
            // The out array must be assigned before the method returns, and it is built first, so
            // filterCreator receives these seven criteria before the milepost one. Score,
            // classification and log number use Contains; PCM current, loss per distance and depth
            // use IsLessThan; locate current uses IsBetween.
            orFilters = new[] {
                filterCreator(Wkmk.ACCAInspection.ACCAInspectionIndicationScore, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.ACCAInspection.ACCAInspectionIndicationClassification, FilterOperator.Contains, null, null, null), 
                filterCreator(Wkmk.ACCAInspection.PCMCurrent, FilterOperator.IsLessThan, null, null, null), 
                filterCreator(Wkmk.ACCAInspection.LossperDistance, FilterOperator.IsLessThan, null, null, null),
                filterCreator(Wkmk.ACCAInspection.LogNumber, FilterOperator.Contains, null, null, null),
                filterCreator(Wkmk.ACCAInspection.LocateCurrent, FilterOperator.IsBetween, null, null, null),
                filterCreator(Wkmk.ACCAInspection.Depth, FilterOperator.IsLessThan, null, null, null)
            };
            // The returned array holds only the milepost range. Callers get the alternatives
            // separately through orFilters and must decide how to combine the two.
            return new[]{
                filterCreator(Wkmk.ACCAInspection.ACCAInspectionMilepost, FilterOperator.IsBetween, null, null, null)
            };
        }
    }
}
