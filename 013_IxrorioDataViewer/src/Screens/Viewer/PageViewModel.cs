// ReSharper disable once CheckNamespace

using System;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Page entry in a pager that raises change notifications for selection and enablement. A
    /// disabled page cannot hold a true selection.
    /// </summary>
    public class PageViewModel : PropertyChangedBase
    {
        #region local variables
        private bool _isSelected;
        private bool _isEnabled;
        #endregion

        #region properties
        public int PageNumber { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value.Equals(_isSelected))
                    return;
                // Selection is ANDed with IsEnabled, so setting true on a disabled page stores
                // false. A notification still fires, even though the stored value stays false.
                _isSelected = value && IsEnabled;

                NotifyOfPropertyChange(() => IsSelected);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // Disabling does not clear IsSelected; DeselectAndDisable clears both.
                if (value.Equals(_isEnabled))
                    return;
                _isEnabled = value;

                NotifyOfPropertyChange(() => IsEnabled);
            }
        }

        public string DisplayName { get { return ToString(); } }
        #endregion

        #region Constructors
        public PageViewModel(int pageNumber = 0, bool isEnabled = true)
        {
            PageNumber = pageNumber;
            // Goes through the property, so a true argument raises a notification; false matches
            // the default field and returns early.
            IsEnabled = isEnabled;
        }
        #endregion

        #region Public methods.

        /// <summary>
        /// Deselect and disables the page.
        /// </summary>
        public void DeselectAndDisable()
        {
            Deselect();
            Disable();
        }

        public void Disable()
        {
            IsEnabled = false;
        }

        public void Deselect()
        {
            IsSelected = false;
        }

        public override string ToString()
        {
            return PageNumber.ToString();
        }

        public string ToDebugString()
        {
            return String.Format("[Page: {0} | Selected: {1} | Enabled: {2}]", PageNumber, IsSelected, IsEnabled);
        }
        #endregion
    }
}
