/*
 * Bulk repository for LayoutThemeOverride that adds merge, name update, delete and read members
 * keyed by output Guids, plus a batch name update.
 */
using System;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
    public interface IBulkLayoutThemeOverrideRepository : IBulkEntityRepository<LayoutThemeOverride>
    {
        /// <summary>
        /// Returns an array of entities after merging the given ones, so callers receive results
        /// back.
        /// </summary>
        LayoutThemeOverride[] Merge(params LayoutThemeOverride[] entities);

        void UpdateNameByFsoId(string name, Guid fsoId);

        void DeleteByFsoId(Guid fsoId);

        LayoutThemeOverride[] GetByFsoId(params Guid[] fsoId);

        void UpdateMultiNames(LayoutThemeOverride[] entities);
    }
}
