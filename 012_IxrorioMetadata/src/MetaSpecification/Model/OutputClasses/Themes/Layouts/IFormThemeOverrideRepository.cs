/*
 * Repository for form theme overrides; its params Merge takes any number of entities, including
 * none, and returns an array.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public interface IFormThemeOverrideRepository
        : IEntityRepository<FormThemeOverride>,
        IDeleteRepository,
        IBulkQueryableEntityRepository<FormThemeOverride>
    {
        FormThemeOverride[] Merge(params FormThemeOverride[] entity);
    }
}
