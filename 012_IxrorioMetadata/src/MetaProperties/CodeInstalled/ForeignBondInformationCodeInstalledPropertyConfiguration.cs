/*
 * Applies the inherited shunt combo configuration to the foreign bond information keys.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class ForeignBondInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public ForeignBondInformationCodeInstalledPropertyConfiguration()
        {
            // Arguments go in order: shunt factor, resistance, rating, then the bond-current-found
            // activation key, with the last argument passed as null.
            ShuntComboConfiguration(Wkmk.ForeignBondInformation.BondShuntFactor, Wkmk.ForeignBondInformation.BondShuntResistance,Wkmk.ForeignBondInformation.BondShuntRating, Wkmk.ForeignBondInformation.ActivateBondCurrentFound, null);
        }
    }
}
