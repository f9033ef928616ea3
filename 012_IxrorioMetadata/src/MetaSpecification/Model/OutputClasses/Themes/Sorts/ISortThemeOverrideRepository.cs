/*
 * Repository for sort theme overrides whose Merge takes a plain array rather than params, so every
 * caller must build the array itself.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts
{
    public interface ISortThemeOverrideRepository
        : IEntityRepository<SortThemeOverride>,
          IDeleteRepository,
          IBulkQueryableEntityRepository<SortThemeOverride>
    {
        void DeleteByFsoId(Guid fsoId);
        SortThemeOverride[] Merge(SortThemeOverride[] entities);
    }
}
