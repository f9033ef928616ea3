/*
 * Registers the negative shunt combination for rectifier negative information. It passes the shunt
 * factor, resistance and rating keys to ShuntComboConfiguration, with no activation key.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class RectifierNegativeInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase,
        ICodeInstalledPropertyConfiguration
    {
        public RectifierNegativeInformationCodeInstalledPropertyConfiguration()
        {
            ShuntComboConfiguration(
                Wkmk.RectifierNegativeInformation.RectifierNegativeInformationShuntFactor, 
                Wkmk.RectifierNegativeInformation.NegativeShuntResistance, 
                Wkmk.RectifierNegativeInformation.NegativeShuntRating);
        }
    }
}
