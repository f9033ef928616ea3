/*
 * Read-only flags describing how a single menu node is shown and secured.
 */
namespace Ixrorio.DataViewer.Menu.Configuration
{
    public interface IMenuNodeSettings
    {
        bool IsDialog { get; }
        bool HasSeparatorBefore { get; }
        bool IsDisabled { get; }
        bool IsNotSecurable { get; }
        bool IsMenuButton { get; }
    }
}
