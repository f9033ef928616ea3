/*
 * Base view model for a pick-list item, holding Key, Display, Order, IsDeprecated and selection
 * state, with change notification from Caliburn.Micro's PropertyChangedBase. Both display strings
 * come from the injected formatter applied to Key and Display. The selected text uses ReadStyle
 * and the drop-down text uses EditStyle, except that the key "OTHER" always uses
 * ShowValueAndDescription. OnKeyUp copies typed text into Display and raises
 * NeedsDefinitionUpdated, which the combo box popup handler checks. Two items are equal when their
 * Key and IsDeprecated match, whatever their Display or Order.
 */
using System;
using Caliburn.Micro;
using Ixrorio.Core.PickLists;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Primitives
{
    public abstract class PickListItemViewModel : PropertyChangedBase, IEquatable<PickListItemViewModel>
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor and used by both display properties.
        /// </summary>
        readonly IPickListDisplayFormatter _pickListDisplayFormatter;

        bool _isSelected;

        #endregion

        #region Constructors

        protected PickListItemViewModel(IPickListDisplayFormatter pickListDisplayFormatter)
        {
            _pickListDisplayFormatter = pickListDisplayFormatter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unlike Display, this and the Key, Order and IsDeprecated setters notify on every set,
        /// even when the value does not change.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                NotifyOfPropertyChange(() => IsSelected);
            }
        }

        string _key;

        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;

                NotifyOfPropertyChange(() => Key);
            }
        }

        int _order;

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;

                NotifyOfPropertyChange(() => Order);
            }
        }

        bool _isDeprecated;

        public bool IsDeprecated
        {
            get
            {
                return _isDeprecated;
            }
            set
            {
                _isDeprecated = value;

                NotifyOfPropertyChange(() => IsDeprecated);
            }
        }

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        string _display = string.Empty;

        public string Display
        {
            get
            {
                return _display;
            }
            set
            {
                // Notifies only on a real change, and also raises both derived display properties,
                // because each of them reads Display.
                if (_display != value)
                {
                    _display = value;

                    NotifyOfPropertyChange(() => Display);
                    NotifyOfPropertyChange(() => DisplayWhenSelected);
                    NotifyOfPropertyChange(() => DisplayWhenSelecting);
                }
            }
        }

        /// <summary>
        /// Plain auto-properties with no notification, so changing a style after binding does not
        /// raise DisplayWhenSelected or DisplayWhenSelecting.
        /// </summary>
        public PickListItemDisplayStyle ReadStyle { get; set; }

        public PickListItemDisplayStyle EditStyle { get; set; }

        /// <summary>
        /// Only OnKeyUp sets this, always to true, and nothing in this class clears it.
        /// </summary>
        public bool NeedsDefinitionUpdated { get; private set; }

        public virtual string DisplayWhenSelected
        {
            get
            {
                // For example, Key "OTHER" formats with ShowValueAndDescription whatever ReadStyle
                // holds, while any other key uses ReadStyle. The comparison is ordinal and
                // case-sensitive, so "other" takes the ReadStyle path.
                return string.Equals(Key, "OTHER") ? _pickListDisplayFormatter.DisplayWhenSelected(PickListItemDisplayStyle.ShowValueAndDescription, Key, Display) : _pickListDisplayFormatter.DisplayWhenSelected(ReadStyle, Key, Display);
            }
        }

        public string DisplayWhenSelecting
        {
            get
            {
                // Same rule as DisplayWhenSelected, but for the editing list, using EditStyle for
                // every key except an exact "OTHER".
                return string.Equals(Key, "OTHER") ? _pickListDisplayFormatter.DisplayWhenSelecting(PickListItemDisplayStyle.ShowValueAndDescription, Key, Display) : _pickListDisplayFormatter.DisplayWhenSelecting(EditStyle, Key, Display);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the drop-down text, so any control that falls back to ToString shows the
        /// EditStyle format.
        /// </summary>
        public override string ToString()
        {
            return DisplayWhenSelecting;
        }

        /// <summary>
        /// Caliburn.Micro action handler. The cast assumes the action source is a TextBox and
        /// throws InvalidCastException for anything else.
        /// </summary>
        public void OnKeyUp(ActionExecutionContext context)
        {
            var textBox = (TextBox)context.Source;

            Display = textBox.Text;
            // Flags the item so the popup-closing handler in SinglePickListStyleSettings passes
            // the "OTHER" item to ManuallyUpdateDefinition.
            NeedsDefinitionUpdated = true;
        }

        #endregion

        #region IEquatable<PickListItemViewModel>

        public bool Equals(PickListItemViewModel other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Display, Order and IsSelected are ignored. For example, Key "A" not deprecated with
            // Display "Apple" equals Key "A" not deprecated with Display "Avocado".
            return Equals(other.Key, Key) && other.IsDeprecated.Equals(IsDeprecated);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            var other = obj as PickListItemViewModel;

            return Equals(other);
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal items hash alike; a null Key
            // contributes 0, and multiplying by 397 spreads the Key hash before the XOR with the
            // flag.
            return ((Key != null ? Key.GetHashCode() : 0) * 397) ^ IsDeprecated.GetHashCode();
        }

        public static bool operator ==(PickListItemViewModel first, PickListItemViewModel second)
        {
            // With a null on either side this defers to the static object.Equals, which is true
            // only when both are null.
            if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
                return Equals(first, second);

            return first.Equals(second);
        }

        public static bool operator !=(PickListItemViewModel first, PickListItemViewModel second)
        {
            // This == calls the overloaded operator above, which handles the null case itself
            // without further recursion.
            if (first == null || second == null)
                return !Equals(first, second);

            return !(first.Equals(second));
        }
        #endregion
    }
}
