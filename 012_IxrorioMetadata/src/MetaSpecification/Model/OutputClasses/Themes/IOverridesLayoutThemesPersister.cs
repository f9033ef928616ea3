/*
 * Saves an array of layout theme overrides on behalf of the given user id.
 */
using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    public interface IOverridesLayoutThemesPersister
    {
        void Save(LayoutThemeOverride[] themes, Guid userId);
    }
}
