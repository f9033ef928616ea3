/*
 * Contract pairing an Initialize call with a read of AttributeLayoutTheme entries as a sequence.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IAttributeLayoutThemesProvider
    {
        void Initialize();
        IEnumerable<AttributeLayoutTheme> GetAttributeLayouts();
    }
}
