/*
 * A WPF control that turns a PickListDefinition and a set of core PickListItems into item view
 * models for display. Changing Definition or SelectedItemsSource calls Resolve. Resolve builds a
 * new SelectedItems collection only once both are set, and copies the definition's
 * AllowMultiSelect onto the control. The definition selects one view model type for every item:
 * multi-column when IsMultiColumn, list-box multi-select when AllowMultiSelect, otherwise
 * single-select. Each item gets the definition's ReadStyle and EditStyle and one
 * PickListDisplayFormatter shared within that Resolve call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Meldemex.Core.Extensions;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class PickListTextBlock : Control
    {
        #region Constructors

        /// <summary>
        /// Registers the four dependency properties. Only Definition and SelectedItemsSource have
        /// change callbacks, so setting SelectedItems or AllowMultiSelect never re-runs Resolve.
        /// </summary>
        static PickListTextBlock()
        {
            DefinitionProperty = DependencyProperty.Register(
                nameof (Definition),
                typeof (Ixrorio.Core.PickLists.PickListDefinition),
                typeof (PickListTextBlock),
                new UIPropertyMetadata(null, (d, e) => d.As<PickListTextBlock>().Resolve()));

            SelectedItemsProperty = DependencyProperty.Register(
                nameof (SelectedItems), 
                typeof (Screens.Viewer.DataViewerBindableCollection<Primitives.PickListItemViewModel>), 
                typeof (PickListTextBlock), 
                new UIPropertyMetadata(null));

            AllowMultiSelectProperty = DependencyProperty.Register(
                nameof (AllowMultiSelect), 
                typeof (bool), 
                typeof (PickListTextBlock), 
                new UIPropertyMetadata(false));

            SelectedItemsSourceProperty = DependencyProperty.Register(
                nameof (SelectedItemsSource), 
                typeof (IEnumerable<Ixrorio.Core.PickLists.PickListItem>), 
                typeof (PickListTextBlock), 
                new UIPropertyMetadata(null, (d, e) => d.As<PickListTextBlock>().Resolve()));

            // Points the default style key at this type, so WPF looks up a theme style keyed by
            // PickListTextBlock rather than the one for Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (PickListTextBlock), new FrameworkPropertyMetadata(typeof (PickListTextBlock)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned once in the static constructor; per-instance values live in the dependency
        /// property system and are read through GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty DefinitionProperty;
        public static readonly DependencyProperty SelectedItemsProperty;
        public static readonly DependencyProperty AllowMultiSelectProperty;
        public static readonly DependencyProperty SelectedItemsSourceProperty;

        /// <summary>
        /// Resolve replaces this with a new collection each time. Bindings therefore see a new
        /// property value, not removals from the old collection.
        /// </summary>
        public Screens.Viewer.DataViewerBindableCollection<Primitives.PickListItemViewModel> SelectedItems
        {
            get
            {
                return this.GetValue(SelectedItemsProperty).As<Screens.Viewer.DataViewerBindableCollection<Primitives.PickListItemViewModel>>();
            }
            set
            {
                SetValue(SelectedItemsProperty, value);
            }
        }

        /// <summary>
        /// Resolve overwrites this from Definition.AllowMultiSelect whenever both inputs are set,
        /// so a value assigned directly lasts only until the next Resolve.
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                return (bool)GetValue(AllowMultiSelectProperty);
            }
            set
            {
                SetValue(AllowMultiSelectProperty, value);
            }
        }

        /// <summary>
        /// Assigning a different enumerable re-runs Resolve. Changes made inside the same
        /// collection do not, because the callback only fires when the property value itself
        /// changes.
        /// </summary>
        public IEnumerable<Ixrorio.Core.PickLists.PickListItem> SelectedItemsSource
        {
            get
            {
                return this.GetValue(SelectedItemsSourceProperty).As<IEnumerable<Ixrorio.Core.PickLists.PickListItem>>();
            }
            set
            {
                SetValue(SelectedItemsSourceProperty, value);
            }
        }

        /// <summary>
        /// Setting a new definition rebuilds the items, because the styles and the item type both
        /// come from it.
        /// </summary>
        public Ixrorio.Core.PickLists.PickListDefinition Definition
        {
            get
            {
                return this.GetValue(DefinitionProperty).As<Ixrorio.Core.PickLists.PickListDefinition>();
            }
            set
            {
                SetValue(DefinitionProperty, value);
            }
        }

        /// <summary>
        /// Returns early until both inputs are non-null. The order in which bindings set Definition
        /// and SelectedItemsSource therefore does not matter: whichever arrives second triggers the
        /// build.
        /// </summary>
        public void Resolve()
        {
            if (SelectedItemsSource.IsNull() || Definition.IsNull())
                return;

            // Assigned before the loops, so items are added to the collection the property already
            // exposes; an empty source leaves it empty.
            SelectedItems = new Screens.Viewer.DataViewerBindableCollection<Primitives.PickListItemViewModel>();
            
            AllowMultiSelect = Definition.AllowMultiSelect;

            // One formatter instance is passed to every item built in this call.
            var pickListDisplayFormater = new Ixrorio.Core.PickLists.PickListDisplayFormatter();

            // IsMultiColumn is checked first, so a multi-column definition that also allows
            // multi-select still produces MultiColumnPickListItemViewModel items.
            if (Definition.IsMultiColumn)
            {
                foreach (var pickListItem in SelectedItemsSource.Select(x => BuildSeriesPickListItem(pickListDisplayFormater, x)))
                    SelectedItems.Add(pickListItem);
            }
            else if (Definition.AllowMultiSelect)
            {
                // Reached only when the definition is not multi-column but allows multi-select.
                foreach (var pickListItem in SelectedItemsSource.Select(x => BuildMultiPickListItem(pickListDisplayFormater, x)))
                    SelectedItems.Add(pickListItem);
            }
            else
            {
                // Any definition that is neither multi-column nor multi-select falls through to
                // single-select items.
                foreach (var pickListItem in SelectedItemsSource.Select(x => BuildSinglePickListItem(pickListDisplayFormater, x)))
                    SelectedItems.Add(pickListItem);
            }
        }

        /// <summary>
        /// The only builder that also copies ValuesWhenSelecting, wrapping the source list in a new
        /// SafeBindableCollection.
        /// </summary>
        private Primitives.MultiColumnPickListItemViewModel BuildSeriesPickListItem(Ixrorio.Core.PickLists.PickListDisplayFormatter pickListDisplayFormatter, Ixrorio.Core.PickLists.PickListItem pickListItem)
        {
            return new Primitives.MultiColumnPickListItemViewModel(pickListDisplayFormatter)
            {
                ValuesWhenSelecting = new Domain.Tracking.SafeBindableCollection<string>(pickListItem.ValuesWhenSelecting, false),
                Key = pickListItem.Key,
                IsDeprecated = pickListItem.IsDeprecated,
                Display = pickListItem.Display,
                ReadStyle = Definition.ReadStyle,
                EditStyle = Definition.EditStyle
            };
        }

        /// <summary>
        /// Copies the same fields as BuildSinglePickListItem, but produces the list-box
        /// multi-select view model type.
        /// </summary>
        private Primitives.MultiPickListListBoxItemViewModel BuildMultiPickListItem(Ixrorio.Core.PickLists.PickListDisplayFormatter pickListDisplayFormatter, Ixrorio.Core.PickLists.PickListItem pickListItem)
        {
            return new Primitives.MultiPickListListBoxItemViewModel(pickListDisplayFormatter)
            {
                Key = pickListItem.Key,
                IsDeprecated = pickListItem.IsDeprecated,
                Display = pickListItem.Display,
                ReadStyle = Definition.ReadStyle,
                EditStyle = Definition.EditStyle
            };
        }

        /// <summary>
        /// Reads ReadStyle and EditStyle from Definition when each item is created, so all items
        /// from one Resolve share the same styles.
        /// </summary>
        private Primitives.SinglePickListItemViewModel BuildSinglePickListItem(Ixrorio.Core.PickLists.PickListDisplayFormatter pickListDisplayFormatter, Ixrorio.Core.PickLists.PickListItem pickListItem)
        {
            return new Primitives.SinglePickListItemViewModel(pickListDisplayFormatter)
            {
                Key = pickListItem.Key,
                IsDeprecated = pickListItem.IsDeprecated,
                Display = pickListItem.Display,
                ReadStyle = Definition.ReadStyle,
                EditStyle = Definition.EditStyle
            };
        }

        #endregion
    }
}
