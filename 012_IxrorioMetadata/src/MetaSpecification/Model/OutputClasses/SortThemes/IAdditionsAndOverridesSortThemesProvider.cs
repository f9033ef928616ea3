/*
 * Returns, as an array, the sort theme overrides that apply to one facility-specific output.
 */
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface IAdditionsAndOverridesSortThemesProvider
    {
        SortThemeOverride[] GetFor(IFacilitySpecificOutput fso);
    }
}
