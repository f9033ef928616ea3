/*
 * Supports a single-select DevExpress combo box that has an "OTHER" entry the user can type into.
 * The template selector gives the "OTHER" item a TextBox bound two-way to Display, so typed text
 * reaches the view model. The style settings hook the editor's PopupClosing event. On a normal
 * close, if any item has been flagged by OnKeyUp, the first "OTHER" item is marked selected and
 * handed to PickListEdit.ManuallyUpdateDefinition.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class SinglePickListEditItemTemplateSelector : DataTemplateSelector
    {
        #region Methods

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Direct cast: an item of another type throws InvalidCastException, and a null item
            // throws NullReferenceException on the Key read.
            var pickListItemViewModel = (Primitives.PickListItemViewModel)item;

            // Exact, case-sensitive match on "OTHER"; every other item gets the base selector's
            // result.
            return string.Equals(pickListItemViewModel.Key, "OTHER") ? OtherItemPickListTemplate() : base.SelectTemplate(item, container);
        }

        /// <summary>
        /// Builds the template in code with FrameworkElementFactory, creating a new template on
        /// every call.
        /// </summary>
        private static DataTemplate OtherItemPickListTemplate()
        {
            var framework = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            framework.SetValue(FrameworkElement.MarginProperty, new Thickness( 2, 0, 2, 2));
            framework.SetValue(FrameworkElement.WidthProperty, 150.0d);
            
            // TwoWay, so typed text writes back to the item's Display, which also raises change
            // notifications for both derived display strings.
            framework.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("Display") { Mode = System.Windows.Data.BindingMode.TwoWay });
            
            return new DataTemplate { VisualTree = framework };
        }

        #endregion
    }

    public class SinglePickListStyleSettings : ComboBoxStyleSettings
    {
        /// <summary>
        /// Subscribes a PopupClosing handler on the editor every time it is called, then returns
        /// the base template unchanged.
        /// </summary>
        public override System.Windows.Controls.ControlTemplate GetPopupBottomAreaTemplate(DevExpress.Xpf.Editors.PopupBaseEdit editor)
        {
            editor.PopupClosing += (sender, args) =>
            {
                //if the popup was closed, force the textBox edit of the "other" to get the value entered
                if (args.CloseMode == DevExpress.Xpf.Editors.PopupCloseMode.Normal)
                {
                    // Assumes the event source is a PickListEdit; the cast throws otherwise.
                    PickListEdit pickListEdit = (PickListEdit)args.Source;

                    if (pickListEdit.ItemsSource == null) return;

                    // If ItemsSource is not an IEnumerable of PickListItemViewModel, the as cast
                    // yields null and ToArray throws ArgumentNullException.
                    var pickListItemViewModels = (pickListEdit.ItemsSource as System.Collections.Generic.IEnumerable<Primitives.PickListItemViewModel>).ToArray();
                    //if the of the pickListItems include one that needs the definition updated then do an update
                    if (pickListItemViewModels.Any(i => i.NeedsDefinitionUpdated))
                    {
                        // Any flagged item triggers this branch, but only the first item keyed
                        // exactly "OTHER" is updated; when there is none, nothing happens.
                        var selectedItem = pickListItemViewModels.FirstOrDefault(i => "OTHER".Equals(i.Key));
                        if (selectedItem != null)
                        {
                            // Marked selected before the update call, so ManuallyUpdateDefinition
                            // receives it already selected.
                            selectedItem.IsSelected = true;
                            pickListEdit.ManuallyUpdateDefinition(new[] { selectedItem });
                        }
                    }
                }
            };

            return base.GetPopupBottomAreaTemplate(editor);
        }
    }
}
