/*
 * Holds the flags for one menu level. The config's fluent builder writes them through the
 * protected internal setters, and readers see them through IMenuNodeSettings.
 */
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.DataViewer.Menu.Configuration
{
    [ExcludeFromScan]
    public class MenuNodeSettings : IMenuNodeSettings
    {
        public bool IsDialog { get; protected internal set; }
        public bool HasSeparatorBefore { get; protected internal set; }
        public bool IsDisabled { get; protected internal set; }
        public bool IsNotSecurable { get; protected internal set; }
        public bool IsMenuButton { get; protected internal set; }
        public bool IsVisible { get; protected internal set; }

        /// <summary>
        /// Visible is the only flag that starts true, so a new instance describes an ordinary,
        /// visible, active, securable item.
        /// </summary>
        public MenuNodeSettings()
        {
            IsVisible = true;
        }
    }
}
