/*
 * Command naming by Id the prompt theme to make a new baseline from.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class NewBaselinePromptThemeCommand
    {
        public Guid Id { get; private set; }

        public NewBaselinePromptThemeCommand(Guid id)
        {
            Id = id;
        }
    }
}
