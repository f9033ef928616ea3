/*
 * Repository for summary theme overrides, adding deletion by facility-specific output id and a
 * params Merge that returns an array to the shared repository contracts.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public interface ISummaryThemeOverrideRepository
        : IEntityRepository<SummaryThemeOverride>,
        IDeleteRepository,
        IBulkQueryableEntityRepository<SummaryThemeOverride>
    {
        void DeleteByFsoId(Guid fsoId);
        SummaryThemeOverride[] Merge(params SummaryThemeOverride[] entities);
    }
}
