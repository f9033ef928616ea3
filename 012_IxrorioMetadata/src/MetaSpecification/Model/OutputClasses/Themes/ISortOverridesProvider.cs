/*
 * Saves a sequence of sort theme overrides; unlike the other persisters here, it takes no user id.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    public interface ISortOverridesProvider
    {
        void Save(IEnumerable<SortThemeOverride> themes);
    }
}
