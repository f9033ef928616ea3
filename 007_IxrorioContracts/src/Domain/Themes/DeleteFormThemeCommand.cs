/*
 * Command to delete a form theme by id, with an IsDeleteAddition flag; both are set only in the
 * constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class DeleteFormThemeCommand
    {
        public Guid ThemeId { get; private set; }
        public Boolean IsDeleteAddition { get; private set; }

        public DeleteFormThemeCommand(Guid themeId, Boolean isDeleteAddition)
        {
            ThemeId = themeId;
            IsDeleteAddition = isDeleteAddition;
        }
    }
}
