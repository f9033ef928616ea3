/*
 * Contract pairing an Initialize call with a read of overriding AttributeLayoutTheme entries.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IOverridesAttributeLayoutThemesProvider
    {
        void Initialize();
       IEnumerable<AttributeLayoutTheme> GetAttributeLayouts();
    }
}
