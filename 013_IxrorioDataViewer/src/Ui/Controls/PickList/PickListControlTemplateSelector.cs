/*
 * Chooses the data template for each pick-list row from the row's view-model type and key, and
 * looks the template up by resource key starting from the container element.
 */
using System.Windows;
using System.Windows.Controls;
using Meldemex.Core.Extensions;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    /// <summary>This template selector is used in conjunction with the PickList</summary>
    public class PickListControlTemplateSelector : DataTemplateSelector
    {
        #region Overrides

        /// <summary>
        /// Multi-column items are checked first, then non-OTHER multi or single items, then OTHER.
        /// For example, a multi item keyed OTHER gets OtherItemPickListTemplate. It returns null
        /// for a non-FrameworkElement container or an item that is not a PickListItemViewModel.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Check to see if the container is a FrameworkElement
            var element = container as FrameworkElement;

            if (element.IsNull())
            {
                return null;
            }

            var viewmodel = item as PickListItemViewModel;

            if (viewmodel.IsNull())
            {
                return null;
            }

            if ((item as MultiColumnPickListItemViewModel) != null)
            {
                return FindTemplate(element, "SeriesPickListTemplate");
            }

            if (!viewmodel.Key.Equals("OTHER"))
            {
                return FindTemplate(element, (item as MultiPickListItemViewModel).IsNotNull() ? "MultiItemPickListTemplate" : "ItemPickListTemplate");
            }

            return FindTemplate(element, "OtherItemPickListTemplate");
        }

        #endregion

        #region Logic

        private static DataTemplate FindTemplate(FrameworkElement element, string resourceName)
        {
            // Now try and find the template locally otherwise fallback to global resources.
            var template = element.TryFindResource(resourceName).As<DataTemplate>();
            return template;
        }

        #endregion
    }
}
