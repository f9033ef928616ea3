/*
 * Puts WPF MessageBox calls behind IMessageBoxManager so callers get plain bools or YesNoCancel
 * values instead of MessageBoxResult. The confirm methods show a question icon and map the answer,
 * and the ValidationResult overloads show its ErrorMessages through the string overloads. Each
 * call blocks until the user closes the box, because MessageBox.Show is modal.
 */
namespace Meldemex.Ui.Core.MVVM
{
    using System.Windows;
    using Meldemex.Core.Commands;

    public interface IMessageBoxManager
    {
        void Popup(string message, string caption);
        bool Confirm(string message, string caption);

        bool ConfirmWithOwner(Window owner, string message, string caption);
        YesNoCancel ConfirmWithCancel(string message, string caption);
        YesNoCancel ConfirmWithOkCancel(string message, string caption);
        bool ShowWarning(string message, MessageBoxButton button = MessageBoxButton.YesNo);
        bool ShowWarning(ValidationResult result);
        void ShowError(string message);
        void ShowError(ValidationResult result);
        void ShowInformation(string message);
        void ShowInformation(Window owner, string message);
    }

    /// <summary>
    /// Shows the messages in WPF message boxes; warning and error boxes carry no caption.
    /// </summary>
    public class MessageBoxManager : IMessageBoxManager
    {
        public void Popup(string message, string caption) => MessageBox.Show(message, caption);

        /// <summary>
        /// Only a Yes answer returns true.
        /// </summary>
        public bool Confirm(string message, string caption) =>
            MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;

        /// <summary>
        /// Same as Confirm, but parented to owner so the box is shown in front of that window.
        /// </summary>
        public bool ConfirmWithOwner(Window owner, string message, string caption) =>
            MessageBox.Show(owner, message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;

        public YesNoCancel ConfirmWithCancel(string message, string caption) =>
            ToYesNoCancel(MessageBox.Show(message, caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question));

        /// <summary>
        /// OK maps to Yes and Cancel maps to Cancel through ToYesNoCancel; No cannot occur with
        /// these buttons.
        /// </summary>
        public YesNoCancel ConfirmWithOkCancel(string message, string caption) =>
            ToYesNoCancel(MessageBox.Show(message, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question));

        /// <summary>
        /// True when the user answers Yes or OK.
        /// </summary>
        public bool ShowWarning(string message, MessageBoxButton button = MessageBoxButton.YesNo)
        {
            // With OK or OKCancel buttons, OK returns true; with YesNoCancel, both No and Cancel
            // give false.
            var result = MessageBox.Show(message, string.Empty, button, MessageBoxImage.Warning);
            return result == MessageBoxResult.Yes || result == MessageBoxResult.OK;
        }

        /// <summary>
        /// ErrorMessages goes through the string overload with its default YesNo buttons.
        /// </summary>
        public bool ShowWarning(ValidationResult result) => ShowWarning(result.ErrorMessages);

        public void ShowError(string message) => MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);

        /// <summary>
        /// Shows the result's ErrorMessages through the string overload, with a single OK button.
        /// </summary>
        public void ShowError(ValidationResult result) => ShowError(result.ErrorMessages);

        /// <summary>
        /// Shown without an owner window, unlike the overload below.
        /// </summary>
        public void ShowInformation(string message) => MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);

        public void ShowInformation(Window owner, string message) => MessageBox.Show(owner, message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);

        /// <summary>
        /// Maps Yes and OK to Yes, No to No, and any other result, such as Cancel or None, to
        /// Cancel.
        /// </summary>
        private static YesNoCancel ToYesNoCancel(MessageBoxResult result)
        {
            switch (result)
            {
                case MessageBoxResult.Yes:
                case MessageBoxResult.OK:
                    return YesNoCancel.Yes;
                case MessageBoxResult.No:
                    return YesNoCancel.No;
                default:
                    return YesNoCancel.Cancel;
            }
        }
    }

    public enum YesNo
    {
        Yes,
        No
    }

    /// <summary>
    /// The result of the three-way confirm methods, produced only through ToYesNoCancel.
    /// </summary>
    public enum YesNoCancel
    {
        Yes,
        No,
        Cancel
    }
}
