/*
 * Contract for a view model shown in a flyout: set up, closed, and captioned by DisplayName.
 */
namespace Meldemex.Ui.Core.Commands
{
    public interface IFlyoutViewModel
    {
        void Initialize();
        void Close();
        string DisplayName { get; }
    }
}
