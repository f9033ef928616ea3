/*
 * Repository for prompt theme additions that combines generic entity access and deletion with a
 * Merge taking and returning one entity.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    public interface IPromptThemeAdditionRepository
        : IEntityRepository<PromptThemeAddition>,
          IDeleteRepository
    {
        PromptThemeAddition Merge(PromptThemeAddition entity);
    }
}
