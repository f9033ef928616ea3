/*
 * Registers one code-installed meta-property configuration, for the facility identifier, by
 * calling the inherited For() builder in its constructor and attaching an input expression.
 */
using Meldemex.Core.Container;
using Ixrorio.Contracts;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class FacilityCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public FacilityCodeInstalledPropertyConfiguration()
        {
            For(Wkmk.Facility.FacilityIdentifier)
                .InputExpression((o, cx, a) => { });
        }
    }
}
