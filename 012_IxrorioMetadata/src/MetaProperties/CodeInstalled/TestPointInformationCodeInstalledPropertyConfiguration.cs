/*
 * Registers two shunt combinations for test point information at construction. The insulator shunt
 * takes one current activation key, and the pipeline current span takes two, for the on and off mV
 * drop readings. ShuntComboConfiguration is therefore called here with four and with five keys.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class TestPointInformationCodeInstalledPropertyConfiguration: MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public TestPointInformationCodeInstalledPropertyConfiguration()
        {
            ShuntComboConfiguration(Wkmk.TestPointInformation.InsulatorShuntFactor, Wkmk.TestPointInformation.InsulatorShuntResistance, Wkmk.TestPointInformation.InsulatorShuntRating, Wkmk.TestPointInformation.ActivateInsulatorCurrent);
            ShuntComboConfiguration(Wkmk.TestPointInformation.PipelineCurrentCalibrationFactor, Wkmk.TestPointInformation.PipelineCurrentSpanResistance, Wkmk.TestPointInformation.PipelineCurrentMeasurementRatio, Wkmk.TestPointInformation.ActivatePipelineCurrentOnmVDrop, Wkmk.TestPointInformation.ActivatePipelineCurrentOffmVDrop);
        }
    }
}
