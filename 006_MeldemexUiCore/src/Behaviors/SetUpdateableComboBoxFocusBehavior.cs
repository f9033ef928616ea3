namespace Meldemex.Ui.Core.Behaviors
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using Controls.ComboBox;

    /// <summary>
    /// Class SetUpdateableComboBoxFocusBehavior.
    /// </summary>
    /// <seealso cref="System.Windows.Interactivity.Behavior{UpdateableComboBox}" />
    public class SetUpdateableComboBoxFocusBehavior : Behavior<UpdateableComboBox>
    {
        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            // Listens on the UpdateableComboBox itself, so sender is that control.
            AssociatedObject.IsEnabledChanged += ComboBoxIsEnabledChanged;
        }

        /// <summary>
        /// Combo box is enabled changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private static void ComboBoxIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            // If sender is not a ComboBox the cast yields null and nothing happens. Only becoming
            // enabled takes focus.
            if (comboBox == null || !comboBox.IsEnabled)
            {
                return;
            }

            comboBox.Focus();
        }
    }
}
