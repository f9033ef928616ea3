/*
 * Per-level menu configuration queries, each keyed by a MenuNodeLevel value. Callers ask one
 * yes-or-no question per call (dialog, separator, active, securable, button or invisible) instead
 * of receiving a settings object.
 */
using Ixrorio.DataViewer.Menu.Builders;

namespace Ixrorio.DataViewer.Menu.Configuration
{
    public interface IMenuNodeLevelConfig
    {
        bool IsDialog(MenuNodeLevel menuNodeLevel);
        bool HasSeparatorBefore(MenuNodeLevel menuNodeLevel);
        bool IsActive(MenuNodeLevel menuNodeLevel);
        bool IsNotSecurable(MenuNodeLevel menuNodeLevel);
        bool IsMenuButton(MenuNodeLevel menuNodeLevel);
        bool Invisible(MenuNodeLevel menuNodeLevel);
    }
}
