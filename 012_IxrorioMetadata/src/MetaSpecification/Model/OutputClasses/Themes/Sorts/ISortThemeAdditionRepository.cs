/*
 * Repository for sort theme additions with deletion by facility-specific output id; unlike the
 * override repository, it declares no Merge.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts
{
    public interface ISortThemeAdditionRepository
        : IEntityRepository<SortThemeAddition>,
          IDeleteRepository,
          IBulkQueryableEntityRepository<SortThemeAddition>
    {
        void DeleteByFsoId(Guid fsoId);
    }
}
