/*
 * Produces an array of sort theme overrides for an output class paired with a facility-specific
 * output.
 */
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface ICodeSortThemesProvider
    {
        SortThemeOverride[] GetFor(IOutputClass outputClass, IFacilitySpecificOutput fso);
    }
}
