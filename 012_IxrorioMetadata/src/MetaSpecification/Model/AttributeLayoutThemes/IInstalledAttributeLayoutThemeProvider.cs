/*
 * Contract with one read of installed AttributeLayoutTheme entries and no Initialize step.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IInstalledAttributeLayoutThemeProvider
    {
        IEnumerable<AttributeLayoutTheme> GetAttributeLayouts();
    }
}
