/*
 * Entry point for continuous filter criteria keyed by a FacilityCode survey type. Each method
 * takes a factory delegate that accepts a key, an operator, two values and a string, and returns
 * FilterCriterionData; the readings variant also yields orFilters.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.Filters
{
    public interface IContinuousFiltersProvider
    {
        IEnumerable<FilterCriterionData> GetSurveyFolderFiltersFor(FacilityCode surveyType, Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator);

        IEnumerable<FilterCriterionData> GetReadingsFiltersFor(FacilityCode surveyType, Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters);   
    }
}
