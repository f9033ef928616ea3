/*
 * Contract pairing an Initialize call with a read of added AttributeLayoutTheme entries.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IAdditionsAttributeLayoutThemeProvider
    {
        void Initialize();
		IEnumerable<AttributeLayoutTheme> GetAttributeLayouts();
    }
}
