/*
 * Persists sort theme overrides through a single repository merge and offers no lookup.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    public class SortOverridesProvider : ISortOverridesProvider
    {
        private readonly ISortThemeOverrideRepository _sortThemeOverrideRepository;

        public SortOverridesProvider(ISortThemeOverrideRepository sortThemeOverrideRepository)
        {
            _sortThemeOverrideRepository = sortThemeOverrideRepository;
        }

        public void Save(IEnumerable<SortThemeOverride> themes)
        {
            // ToArray enumerates the input once, so a lazy sequence is evaluated before the merge
            // starts.
            _sortThemeOverrideRepository.Merge(themes.ToArray());
        }
    }
}
