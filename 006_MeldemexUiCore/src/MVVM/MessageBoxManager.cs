namespace Meldemex.Ui.Core.MVVM
{
    using System.Windows;
    using Meldemex.Core.Commands;

    /// <summary>
    /// Abstraction over message boxes so view models do not show WPF dialogs directly.
    /// </summary>
    public interface IMessageBoxManager
    {
        void Popup(string message, string caption);
        bool Confirm(string message, string caption);

        bool ConfirmWithOwner(Window owner, string message, string caption);
        YesNoCancel ConfirmWithCancel(string message, string caption);
        YesNoCancel ConfirmWithOkCancel(string message, string caption);
        /// <summary>
        /// The default button set is Yes/No.
        /// </summary>
        bool ShowWarning(string message, MessageBoxButton button = MessageBoxButton.YesNo);
        bool ShowWarning(ValidationResult result);
        void ShowError(string message);
        void ShowError(ValidationResult result);
        void ShowInformation(string message);
        void ShowInformation(Window owner, string message);
    }

    public enum YesNo
    {
        Yes,
        No
    }

    public enum YesNoCancel
    {
        Yes,
        No,
        Cancel
    }
}
