/*
 * Sets two code-defined behaviours for pipeline information. The effective date defaults to the
 * current date from the scope's ICurrentDateTime service, with .Date dropping the time part.
 * TelluricCompensationRequired's data-entry UI-theme availability is decided by
 * ShouldShowTelluricRelatedFields.
 */
using Meldemex.Core.Services;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class PipelineInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase,
        ICodeInstalledPropertyConfiguration
    {
        public PipelineInformationCodeInstalledPropertyConfiguration()
        {

            For(Wkmk.PipelineInformation.PipelineInformationEffectiveDate)
                .DefaultValueExpression(x1 => x1.Get<ICurrentDateTime>().Now().Date);

            For(Wkmk.PipelineInformation.TelluricCompensationRequired).AvailableInDataEntryUiThemes(
                x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));
        }
    }
}
