/*
 * Registers the impressed anode shunt combination for rectifier anode information. Only the shunt
 * factor, resistance and rating keys go to ShuntComboConfiguration, with no activation key as the
 * galvanic configuration passes.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class
        RectifierAnodeInformationCodeInstalledPropertyConfiguration: MetaPropertyConfigBase,
            ICodeInstalledPropertyConfiguration
    {
        public RectifierAnodeInformationCodeInstalledPropertyConfiguration()
        {
            ShuntComboConfiguration(Wkmk.RectifierAnodeInformation.RectifierAnodeInformationImpressedAnodeShuntFactor, 
                Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntResistance, 
                Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntRating);
        }
    }
}
