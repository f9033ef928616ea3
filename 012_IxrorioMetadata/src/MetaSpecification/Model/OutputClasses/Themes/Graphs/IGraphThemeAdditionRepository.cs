/*
 * Repository for graph theme additions: generic entity access, deletion, bulk querying, deletion
 * by facility-specific output id, and a params Merge that returns an array.
 */
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Graphs
{
    public interface IGraphThemeAdditionRepository
        : IEntityRepository<GraphThemeAddition>,
          IDeleteRepository,
          IBulkQueryableEntityRepository<GraphThemeAddition>
    {
        void DeleteByFsoId(System.Guid fsoId);
        GraphThemeAddition[] Merge(params GraphThemeAddition[] entities);
    }
}
