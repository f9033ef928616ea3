/*
 * Supplies fixed filter criteria for in-line inspection: four survey-folder criteria and one
 * readings criterion. The caller's filterCreator builds each one from a metadata key and an
 * operator, and the other three arguments are null. It reports no alternative (or) criteria.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.Filters
{
    public class InLineInspectionFiltersHelper : ContinuousFilterHelperBase
    {
        public InLineInspectionFiltersHelper(IMetaPropertyProviderModel mppm)
            : base(mppm)
        {
        }

        public override FacilityCode MyFacilityCode
        {
            get { return WellKnownFacilityCode.InLineInspection; }
        }

        public override IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator)
        {
            // This method is an iterator, so filterCreator runs only as the caller enumerates. It
            // runs again on every new enumeration, in the order start date, manager, vendor, type.
            yield return filterCreator(Wkmk.InLineSurveyFolder.InLineSurveyStartDate, FilterOperator.IsGreaterThanOrEqualTo, null, null, null);

            yield return filterCreator(Wkmk.InLineSurveyFolder.ProjectManager, FilterOperator.In, null, null, null);

            yield return filterCreator(Wkmk.InLineSurveyFolder.InspectionVendor, FilterOperator.In, null, null, null);

            yield return filterCreator(Wkmk.InLineSurveyFolder.InLineSurveyInspectionType, FilterOperator.In, null, null, null);
        }

        public override IEnumerable<FilterCriterionData> GetReadingsFilters(Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters)
        {
            // Iterators can't have out parameters, so this method builds its array eagerly.
            // orFilters is set to an empty array, not null.
            orFilters = new FilterCriterionData[0];
            
            return new[] { filterCreator(Wkmk.InLineInspection.InLineInspectionMilepost, FilterOperator.IsGreaterThanOrEqualTo, null, null, null) };
        }
    }
}
