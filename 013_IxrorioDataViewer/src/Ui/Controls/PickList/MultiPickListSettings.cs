namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Editors.Popups;
    using DevExpress.Xpf.Editors.Settings;
    using DevExpress.Xpf.Editors.Helpers;
    using DevExpress.Xpf.Editors.Internal;
    using global::Caliburn.Micro;
    using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;

    /// <summary>
    ///  Editor for the item templating in a MultiPickListEdit.
    /// </summary>
    public class MultiPickListEditItemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        ///  Select and return the templating that should be applied.
        /// </summary>
        /// <param name="item"> 
        ///  The item this templating is going to apply to.
        /// </param>
        /// <param name="container"> 
        ///  The container where this templating is applied.
        /// </param>
        /// <returns>
        ///  The correct DataTemplate based on the current settings.
        /// </returns>
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // The cast runs before the type checks, so any item that is not a
            // PickListItemViewModel throws here. Only the exact key "OTHER", case-sensitive, gets
            // the free-text templates.
            var isOther = ((PickListItemViewModel)item).Key == "OTHER";

            if (item is MultiPickListItemViewModel)
            {
                // Multi-select items get a template whose content depends on whether the item is
                // the free-text entry.
                return MultiItemPickListTemplate(isOther, false); 
            }
            else if (item is MultiPickListListBoxItemViewModel)
            {
                // List-box items use the same template as dropdown items; the flag passed here is
                // not read by the template builder.
                return MultiItemPickListTemplate(isOther, true);
            }
            else
            {
                return isOther ? OtherItemPickListTemplate() : ItemPickListTemplate();
            }
        }

        /// <summary>
        ///  Return a linear dependent template for the item template selector.
        /// </summary>
        /// <returns> 
        ///  A DataTemplate with only the items displayed.
        /// </returns>
        private static System.Windows.DataTemplate ItemPickListTemplate()
        {
            var textBlock = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
            textBlock.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(2, 0, 2, 2));
            // One-way default binding to the selecting text, with margins matching the other
            // templates so rows line up.
            textBlock.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("DisplayWhenSelecting"));

            return new System.Windows.DataTemplate
            {
                VisualTree = textBlock
            };
        }

        /// <summary>
        ///  Return a multi-item pick list item template.
        /// </summary>
        /// <returns> 
        ///  A DataTemplate with for multi item selection.
        /// </returns>
        private static System.Windows.DataTemplate MultiItemPickListTemplate(bool isOther, bool isListBox)
        {
            // Named "textBlock" so the template's root can be found by that name.
            var textBlock = new System.Windows.FrameworkElementFactory(typeof(TextBlock), "textBlock");
            textBlock.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(2, 0, 2, 2));

            System.Windows.FrameworkElementFactory child;
            if (isOther)
            {
                // The free-text entry is a 150-wide box edited two-way into Display, so typed text
                // is written back to the item.
                child = new System.Windows.FrameworkElementFactory(typeof(TextBox));
                child.SetValue(Control.ForegroundProperty, System.Windows.Media.Brushes.Black);
                child.SetValue(System.Windows.FrameworkElement.WidthProperty, 150.0);
                child.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Display") { Mode = System.Windows.Data.BindingMode.TwoWay });
                // The text box is only enabled while its surrounding ComboBoxEditItem is selected,
                // so text can only be entered for a ticked "other" answer.
                child.SetBinding(
                    System.Windows.UIElement.IsEnabledProperty,
                    new System.Windows.Data.Binding("IsSelected")
                    {
                        RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(ComboBoxEditItem), 1)
                    });
            }
            else
            {
                child = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
                child.SetValue(TextBlock.ForegroundProperty, System.Windows.Media.Brushes.Black);

                // Only this second factory is appended; the one built just above is replaced
                // before use.
                child = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
                child.SetValue(TextBlock.ForegroundProperty, System.Windows.Media.Brushes.Black);
                // OneTime binding: later changes to DisplayWhenSelecting do not refresh the shown
                // text.
                child.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("DisplayWhenSelecting") { Mode = System.Windows.Data.BindingMode.OneTime });
            }

            textBlock.AppendChild(child);

            return new System.Windows.DataTemplate
            {
                VisualTree = textBlock
            };
        }

        /// <summary>
        ///  Create a editable edit item template.
        /// </summary>
        /// <returns> 
        ///  The DataTemplate for that editable edit item.
        /// </returns>
        private static System.Windows.DataTemplate OtherItemPickListTemplate()
        {
            var textBox = new System.Windows.FrameworkElementFactory(typeof(TextBox));
            textBox.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(2, 0, 2, 2));
            textBox.SetValue(System.Windows.FrameworkElement.WidthProperty, 150.0);
            // OneTime binding means typed text is not pushed back through this binding; key
            // presses go to OnKeyUp via Caliburn.Micro instead.
            textBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("DisplayWhenSelecting") { Mode = System.Windows.Data.BindingMode.OneTime });
            // Caliburn.Micro routes each KeyUp to an OnKeyUp action on the bound context, passing
            // the execution context.
            textBox.SetValue(
                Message.AttachProperty,
                string.Format("[Event KeyUp] = [Action OnKeyUp($executionContext)]"));

            return new System.Windows.DataTemplate
            {
                VisualTree = textBox
            };
        } 
    }

    /// <summary>
    ///  Style setting for <seealso cref="MultiPickListEditItemTemplateSelector"/> based pick list edits.
    /// </summary>
    public class MultiPickListStyleSettings : ComboBoxStyleSettings
    {
        /// <summary>
        ///  The selection mode should be set to Multiple.
        /// </summary>
        protected override System.Windows.Controls.SelectionMode SelectionMode
        {
            // Overrides the base property so the base class reads this value.
            get
            {
                return System.Windows.Controls.SelectionMode.Multiple;
            }
        }

        /// <summary>
        ///  Closing on mouse up behavior needs to be changed to false
        ///  for multiple selection.
        /// </summary>
        protected override bool CloseOnMouseUp
        {
            // Also an override, so the base class sees this false value.
            get
            {
                return false;
            }
        }

        protected override bool ShouldFocusPopup
        {
            get
            {
                return true;
            }
        }

        public override PopupFooterButtons GetPopupFooterButtons(PopupBaseEdit editor)
        {
            // OK and Cancel buttons let the user confirm a multi-item choice; only an OK close
            // leads to the definition update below.
            return PopupFooterButtons.OkCancel;
        }

        protected override SelectionEventMode GetSelectionEventMode(ISelectorEdit ce)
        {
            return SelectionEventMode.MouseUp;
        }

        protected override bool GetShowSizeGrip(PopupBaseEdit editor)
        {
            return true;
        }

        protected override IEnumerable<CustomItem> GetCustomItems(LookUpEditBase editor)
        {
            // Yields nothing, so no extra custom rows are added to the popup.
            yield break;
        }

        /// <summary>
        ///  Do not show the item key message to avoid an overlap.
        /// </summary>
        /// <param name="editor">
        ///  The edit whose popup we are getting.
        /// </param>
        /// <returns>
        ///  True if the popup's custom items should be shown.
        /// </returns>
        protected override bool ShowCustomItem(LookUpEditBase editor)
        {
            return false;
        }

        /// <summary>
        ///  Return the control template to display for the popup 
        ///  below the edit.
        /// </summary>
        /// <param name="editor">
        ///  The edit whose popup we will get.
        /// </param>
        /// <returns>
        ///  The control template to display in the bottom
        ///  area of the popup.
        /// </returns>
        public override System.Windows.Controls.ControlTemplate GetPopupBottomAreaTemplate(PopupBaseEdit editor)
        {
            // A handler is added each time the template is requested, so repeated calls for the
            // same editor stack duplicate handlers.
            editor.PopupClosing += (sender, args) =>
            {
                // Only a normal close, as from OK, commits; cancelled closes leave the definition
                // as it was.
                if (args.CloseMode == PopupCloseMode.Normal && args.EditValue != null)
                {
                    // Throws if EditValue holds items that are not
                    // PickListItemViewModel.
                    var list = ((System.Collections.IEnumerable)args.EditValue)
                        .Cast<PickListItemViewModel>()
                        .ToArray();

                    // The cast assumes the source is a PickListEdit; an update is only pushed when
                    // at least one item reports it needs it, and then the whole list is passed.
                    if (list.Any(i => i.NeedsDefinitionUpdated))
                    {
                        ((PickListEdit)args.Source).ManuallyUpdateDefinition(list);
                    }
                }
            };

            return base.GetPopupBottomAreaTemplate(editor);
        }
    }
}
