/*
 * Repository for prompt theme overrides with generic entity access and deletion, plus a batch
 * Merge.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    public interface IPromptThemeOverrideRepository
        : IEntityRepository<PromptThemeOverride>,
          IDeleteRepository
    {
        /// <summary>
        /// Because of params, Merge accepts zero, one or many overrides and returns them as an
        /// array.
        /// </summary>
        PromptThemeOverride[] Merge(params PromptThemeOverride[] entities);
    }
}
