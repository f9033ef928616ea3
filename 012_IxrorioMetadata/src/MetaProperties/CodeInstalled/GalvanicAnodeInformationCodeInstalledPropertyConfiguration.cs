/*
 * Registers, at construction, the shunt-combination settings for galvanic anode information. It
 * passes the shunt factor, resistance, rating and galvanic current activation keys to
 * ShuntComboConfiguration, and the provider collects it as an ICodeInstalledPropertyConfiguration.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class GalvanicAnodeInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase,
        ICodeInstalledPropertyConfiguration
    {
        public GalvanicAnodeInformationCodeInstalledPropertyConfiguration()
        {
            ShuntComboConfiguration(
                Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntFactor,
                Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntResistance,
                Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntRating,
                Wkmk.GalvanicAnodeInformation.ActivateGalvanicCurrent);
        }
    }
}
