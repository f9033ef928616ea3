/*
 * Gives the facility information effective date a default-value expression that resolves
 * ICurrentDateTime from the expression scope and returns the date part of its current time.
 */
using Meldemex.Core.Services;
using Ixrorio.Contracts;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public  class FacilityInformationCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public FacilityInformationCodeInstalledPropertyConfiguration()
        {
            For(Wkmk.FacilityInformation.EffectiveDate)
                .DefaultValueExpression(x => x.Get<ICurrentDateTime>().Now().Date);
        }
    }
}
