/*
 * Command to delete a sort theme; the parameterless constructor and public setter let it be filled
 * in after creation.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class DeleteSortThemeCommand
    {
        public DeleteSortThemeCommand()
        {
        }

        public DeleteSortThemeCommand(Guid themeId)
        {
            ThemeId = themeId;
        }

        public Guid ThemeId { get; set; }
    }
}
