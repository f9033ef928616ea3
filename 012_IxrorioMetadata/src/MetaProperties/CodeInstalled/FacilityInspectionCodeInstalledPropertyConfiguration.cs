/*
 * Registers an input expression for the facility inspection date whose dependency list names the
 * inspection date-time key, tying the date to that single field.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class FacilityInspectionCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public FacilityInspectionCodeInstalledPropertyConfiguration()
        {
            For(Wkmk.FacilityInspection.FacilityInspectionDate)
                .InputExpression((o, cx, a) => { }, x => x.DependsOn(Wkmk.FacilityInspection.FacilityInspectionDateTime));
        }
    }
}
