/*
 * Saves one prompt item for the given user id and reports the outcome as a CommandResult rather
 * than by throwing or returning nothing.
 */
using System;
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions
{
    public interface IAdditionsPromptThemesPersister
    {
        CommandResult Save(PromptItem promptItem, Guid userId);
    }
}
