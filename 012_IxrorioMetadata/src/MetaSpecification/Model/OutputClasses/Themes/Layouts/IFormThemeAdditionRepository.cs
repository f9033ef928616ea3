/*
 * Repository for form theme additions; its params Merge accepts any number of entities, including
 * none, and returns an array.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public interface IFormThemeAdditionRepository
        : IEntityRepository<FormThemeAddition>,
        IDeleteRepository,
        IBulkQueryableEntityRepository<FormThemeAddition>
    {
        FormThemeAddition[] Merge(params FormThemeAddition[] entity);
    }
}
