/*
 * Supplies fixed filter criteria for Pearson surveys: three survey-folder criteria, plus a
 * readings milepost criterion and two alternative criteria returned through orFilters. The
 * caller's filterCreator builds every criterion from a metadata key and an operator, and the other
 * three arguments are null.
 */
using System;
using Meldemex.Core;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.Filters
{
    public class PearsonSurveyFiltersHelper : ContinuousFilterHelperBase
    {
        public PearsonSurveyFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm)
        {
        }

        public override FacilityCode MyFacilityCode
        {
            get { return WellKnownFacilityCode.PearsonSurvey; }
        }

        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator)
        {
            // These are yielded lazily, so filterCreator is invoked during enumeration, once for
            // each criterion on every pass.
            yield return filterCreator(Wkmk.PearsonSurveyFolder.PearsonSurveyStartDate, FilterOperator.IsGreaterThanOrEqualTo, null, null, null);

            yield return filterCreator(Wkmk.PearsonSurveyFolder.PearsonSurveySurveyor, FilterOperator.In, null, null, null);

            yield return filterCreator(Wkmk.PearsonSurveyFolder.PearsonSurveyVendor, FilterOperator.In, null, null, null);
        }
        
        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters)
        {
            // These are built eagerly before the return, so filterCreator sees the score and
            // classification criteria before the milepost one. Both use In and are kept apart from
            // the returned list.
            orFilters = new[]
            {
                filterCreator(Wkmk.PearsonInspection.PearsonInspectionIndicationScore, FilterOperator.In, null, null, null),
                filterCreator(Wkmk.PearsonInspection.PearsonInspectionIndicationClassification, FilterOperator.In, null, null, null)
            };
            
            return new[] { filterCreator(Wkmk.PearsonInspection.PearsonInspectionMilepost, FilterOperator.IsGreaterThanOrEqualTo, null, null, null) };
        }
    }
}
