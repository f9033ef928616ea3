using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    /// <summary>
    /// The attribute layout themes that ship with the product. The repo holds no such themes (as
    /// InstalledFacilitySpecificOutputInstancesProvider holds no instances), so the merged themes
    /// are the customer's additions and overrides.
    /// </summary>
    public class InstalledAttributeLayoutThemeProvider : IInstalledAttributeLayoutThemeProvider
    {
        public IEnumerable<AttributeLayoutTheme> GetAttributeLayouts()
        {
            return new AttributeLayoutTheme[0];
        }
    }
}
