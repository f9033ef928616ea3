/*
 * Command naming by id the graph theme to make a new baseline from.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class NewBaselineGraphThemeCommand
    {
        public Guid ThemeId { get; private set; }

        public NewBaselineGraphThemeCommand(Guid themeId)
        {
            ThemeId = themeId;
        }
    }
}
