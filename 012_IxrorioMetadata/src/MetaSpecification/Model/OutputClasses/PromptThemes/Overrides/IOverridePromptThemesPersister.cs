/*
 * Saves one prompt item for the given user id, with the outcome reported as a CommandResult value.
 */
using System;
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides
{
    public interface IOverridePromptThemesPersister
    {
        CommandResult Save(PromptItem promptItem, Guid userId);
    }
}
