/*
 * Repository for graph theme overrides, offering entity access, deletion, bulk querying, deletion
 * by facility-specific output id and a params Merge returning an array.
 */
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Graphs
{
    public interface IGraphThemeOverrideRepository
        : IEntityRepository<GraphThemeOverride>,
          IDeleteRepository,
          IBulkQueryableEntityRepository<GraphThemeOverride>
    {
        void DeleteByFsoId(System.Guid fsoId);
        GraphThemeOverride[] Merge(params GraphThemeOverride[] entities);
    }
}
