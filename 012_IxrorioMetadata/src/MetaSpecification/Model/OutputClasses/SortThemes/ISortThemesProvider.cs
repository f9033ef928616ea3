/*
 * Declares the same GetFor signature as ICodeSortThemesProvider: sort overrides for an output
 * class and a facility-specific output.
 */
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface ISortThemesProvider
    {
        SortThemeOverride[] GetFor(IOutputClass outputClass, IFacilitySpecificOutput fso);
    }
}
