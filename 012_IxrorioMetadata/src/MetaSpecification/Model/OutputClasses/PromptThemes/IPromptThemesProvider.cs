/*
 * Returns every available prompt item as a sequence from one parameterless call.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    public interface IPromptThemesProvider
    {
        IEnumerable<PromptItem> GetPrompts();
    }
}
