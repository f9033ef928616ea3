/*
 * Entity repository for LayoutThemeAddition that adds delete and rename keyed by one output Guid,
 * plus a merge returning entities.
 */
using System;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes
{
    public interface ILayoutThemeAdditionRepository : IEntityRepository<LayoutThemeAddition>
    {
        void DeleteByFsoId(Guid fsoId);

        void UpdateNameByFsoId(string name, Guid fsoId);

        LayoutThemeAddition[] Merge(params LayoutThemeAddition[] entities);
    }
}
