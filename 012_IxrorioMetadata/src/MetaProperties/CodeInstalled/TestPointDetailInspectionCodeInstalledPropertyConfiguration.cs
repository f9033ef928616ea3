/*
 * Limits five telluric-related test point inspection fields to the data entry UI themes for which
 * the licence check passes.
 */
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class TestPointDetailInspectionCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public TestPointDetailInspectionCodeInstalledPropertyConfiguration()
        {
            // Each predicate gets IMetaPropertyConfigHasTelluricsLicense from the context x and
            // passes that same context to ShouldShowTelluricRelatedFields, so availability is
            // decided for each context rather than once at construction.
            For(Wkmk.TestPointDetailInspection.CompensationRunId)
                .AvailableInDataEntryUiThemes(x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));

            For(Wkmk.TestPointDetailInspection.UncompensatedOffReading)
                .AvailableInDataEntryUiThemes(x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));

            For(Wkmk.TestPointDetailInspection.UncompensatedOnReading)
                .AvailableInDataEntryUiThemes(x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));

            // The two delta fields use the same predicate as the readings registered above them.
            For(Wkmk.TestPointDetailInspection.OffReadingDelta)
                .AvailableInDataEntryUiThemes(x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));

            For(Wkmk.TestPointDetailInspection.OnReadingDelta)
                .AvailableInDataEntryUiThemes(x => x.Get<IMetaPropertyConfigHasTelluricsLicense>().ShouldShowTelluricRelatedFields(x));


        }
    }
}
