/*
 * Repository for summary theme additions that adds deletion by facility-specific output id and a
 * params Merge returning an array to the shared entity, delete and bulk-query contracts.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public interface ISummaryThemeAdditionRepository
        : IEntityRepository<SummaryThemeAddition>,
        IDeleteRepository,
        IBulkQueryableEntityRepository<SummaryThemeAddition>
    {
        void DeleteByFsoId(Guid fsoId);
        SummaryThemeAddition[] Merge(params SummaryThemeAddition[] entities);
    }
}
