/*
 * Finds the one registered continuous filter helper that handles a facility code and passes filter
 * requests on to it. Both public methods go through GetHelperFor, which checks each injected
 * helper with CanHandle, so exactly one helper must claim each code. The filterCreator delegate
 * from the caller is handed on unchanged, and that delegate builds every criterion.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaSpecification.Model.Filters
{
    public class ContinuousFiltersProvider : IContinuousFiltersProvider
    {
        private readonly IEnumerable<IContinuousFilterHelper> _helpers;

        public ContinuousFiltersProvider(IEnumerable<IContinuousFilterHelper> helpers)
        {
            _helpers = helpers;
        }

        #region IContinuousFiltersProvider Members

        public IEnumerable<FilterCriterionData> GetSurveyFolderFiltersFor(FacilityCode surveyType, Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator)
        {
            return GetHelperFor(surveyType).GetSurveyFolderFilters(filterCreator);
        }

        public IEnumerable<FilterCriterionData> GetReadingsFiltersFor(FacilityCode surveyType, Func<Core.Primitives.MetaPropertyKey, 
            FilterOperator, object, object, 
            string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters)
        {
            return GetHelperFor(surveyType).GetReadingsFilters(filterCreator, out orFilters);
        }

        #endregion

        private IContinuousFilterHelper GetHelperFor(FacilityCode surveyType)
        {
            // SingleOrDefault throws InvalidOperationException when two helpers claim the same
            // code. It does not pick one of them.
            var found = _helpers.SingleOrDefault(x => x.CanHandle(surveyType));
            
            // When no helper matches, the null result becomes an exception that names the code's
            // token.
            if (found == null)
                throw new Exception("No Continuous filter helper found for survey type '{0}'.".FormatWith(surveyType.Token));

            return found;
        }
    }
}
