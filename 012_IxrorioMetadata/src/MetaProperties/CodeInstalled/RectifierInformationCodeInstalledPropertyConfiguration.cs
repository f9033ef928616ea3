/*
 * Registers the rectifier output shunt combination at construction. It passes the output shunt
 * factor, rating, resistance and output-current activation keys to ShuntComboConfiguration.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class RectifierInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase,
        ICodeInstalledPropertyConfiguration

    {
        public RectifierInformationCodeInstalledPropertyConfiguration()
        {
            ShuntComboConfiguration(
                Wkmk.RectifierInformation.RectifierOutputShuntFactor, 
                Wkmk.RectifierInformation.RectifierOutputShuntRating,
                Wkmk.RectifierInformation.RectifierOutputShuntResistance,
                Wkmk.RectifierInformation.ActivateRectifierOutputCurrentFound);
        }
    }
}
