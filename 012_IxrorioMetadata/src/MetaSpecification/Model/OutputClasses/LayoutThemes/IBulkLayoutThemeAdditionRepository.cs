/*
 * Bulk repository for LayoutThemeAddition that adds a read of installed rows for any number of
 * output Guids and a batch name update.
 */
using System;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
    public interface IBulkLayoutThemeAdditionRepository : IBulkEntityRepository<LayoutThemeAddition>
    {
        LayoutThemeAddition[] GetInstalledByFsoId(params Guid[] fsoIds);

        void UpdateMultiNames(LayoutThemeAddition[] entities);
    }
}
