/*
 * Yields prompt items as an enumerable sequence, taking no parameters to narrow the result.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    public interface IOverridePromptThemesProvider
    {
        IEnumerable<PromptItem> GetPromptThemes();
    }
}
