/*
 * Command naming by id the layout theme to make a new baseline from.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class NewBaselineLayoutThemeCommand
    {
        public Guid ThemeId { get; private set; }

        public NewBaselineLayoutThemeCommand(Guid themeId)
        {
            ThemeId = themeId;
        }
    }
}
