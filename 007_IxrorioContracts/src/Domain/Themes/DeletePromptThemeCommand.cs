/*
 * Command to delete a prompt theme by Id, with an IsDeleteAddition flag; both are set only in the
 * constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class DeletePromptThemeCommand
    {
        public Guid Id { get; private set; }
        public Boolean IsDeleteAddition { get; private set; }

        public DeletePromptThemeCommand(Guid id, Boolean isDeleteAddition)
        {
            Id = id;
            IsDeleteAddition = isDeleteAddition;
        }
    }
}
