/*
 * Yields the available prompt items as an enumerable sequence, taking no parameters to filter
 * them.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    public interface IAdditionsPromptThemesProvider
    {
        IEnumerable<PromptItem> GetPromptThemes();
    }
}
