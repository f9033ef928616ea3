/*
 * Per-facility-code strategy for building filter criteria: CanHandle picks a helper for a
 * FacilityCode, and two builders produce survey-folder and readings criteria through a
 * caller-supplied factory delegate.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.Filters
{
    public interface IContinuousFilterHelper
    {
        bool CanHandle(FacilityCode facilityCode);
        FacilityCode MyFacilityCode { get; }
        IParentModel MySurveyFolders { get; }
        IParentModel MyReadings { get; }

		IEnumerable<FilterCriterionData> GetSurveyFolderFilters(
			Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator);

		/// <summary>
		/// Besides the returned criteria, this method fills orFilters, and as an out parameter it
		/// must be assigned on every return path.
		/// </summary>
		IEnumerable<FilterCriterionData> GetReadingsFilters(
			Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator,
			               out FilterCriterionData[] orFilters);
    }
}
