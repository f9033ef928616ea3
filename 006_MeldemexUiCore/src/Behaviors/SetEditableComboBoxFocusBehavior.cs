namespace Meldemex.Ui.Core.Behaviors
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using Controls.ComboBox;

    /// <summary>
    /// A behaviour that handles setting the focus to an EditableComboBox's TextBox when it is enabled
    /// </summary>
    /// <seealso cref="System.Windows.Interactivity.Behavior{EditableComboBox}" />
    public class SetEditableComboBoxFocusBehavior : Behavior<EditableComboBox>
    {
        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            // Listens to the inner comboBox rather than the EditableComboBox, so it follows that
            // inner control's enabled state.
            AssociatedObject.comboBox.IsEnabledChanged += ComboBoxIsEnabledChanged;
        }

        /// <summary>
        /// Called when a combo box is enabled
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void ComboBoxIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            // Only becoming enabled moves focus. Disabling does nothing.
            if (comboBox == null || !comboBox.IsEnabled)
            {
                return;
            }

            // Focus goes to the inner ComboBox, which is the sender.
            comboBox.Focus();
        }
    }
}
