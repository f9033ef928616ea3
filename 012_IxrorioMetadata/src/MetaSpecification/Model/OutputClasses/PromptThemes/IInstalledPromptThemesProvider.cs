/*
 * Pairs an Initialize step with a read that returns installed PromptItem entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    public interface IInstalledPromptThemesProvider
    {
        IEnumerable<PromptItem> GetPromptThemes();
        void Initialize();
    }
}
