/*
 * Returns layout theme overrides as a sequence, taking no parameters to filter them.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    public interface ILayoutOverridesProvider
    {
        IEnumerable<LayoutThemeOverride> GetLayouts();
    }
}
