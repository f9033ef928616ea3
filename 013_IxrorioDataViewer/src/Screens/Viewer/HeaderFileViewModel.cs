// ReSharper disable CheckNamespace

using System;
using System.Collections.ObjectModel;
using System.Linq;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Caliburn.Micro;

using Meldemex.Ui.Core.MVVM;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Coordinators;
using static Ixrorio.DataViewer.Domain.SurveySettingsConstants;
// ReSharper disable once RedundantUsingDirective
using Action = System.Action;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Flyout screen that lists each header setting as a localized label with its value, and shows
    /// the GPS start-cycle flag as On or Off. Initialize must run before HeaderContents holds
    /// anything; Close notifies the owning menu item.
    /// </summary>
    public class HeaderFileViewModel : AutoScreen, IFlyoutViewModel
    {
        private readonly HeaderFileContent _headerFileContent;
        private readonly IBooleanValueParser _parser;
        private readonly INotifyOfFlyoutMenuItem _notifyOfFlyoutMenuItem;

        public ILocalizedStrings LocalizedStrings { get; private set; }
        /// <summary>
        /// Header Content
        /// </summary>
        public virtual ObservableCollection<HeaderContent> HeaderContents { get; set; }

        public HeaderFileViewModel(HeaderFileContent headerFileContent, IBooleanValueParser parser, ILocalizedStrings localizedStrings, INotifyOfFlyoutMenuItem notifyOfFlyoutMenuItem)
        {
            _headerFileContent = headerFileContent;
            _parser = parser;
            _notifyOfFlyoutMenuItem = notifyOfFlyoutMenuItem;

            LocalizedStrings = localizedStrings;
        }


        /// <summary>
        /// Returns null for an empty key. The value is read with the original key. For the GPS
        /// start-cycle key, matched case-insensitively, a value the parser accepts swaps the label
        /// key for its display-map entry and the value for On or Off. The label is localized after
        /// Onoff is rewritten to OnOff.
        /// </summary>
        private HeaderContent GetHeaderContent(string setting)
        {
            if (string.IsNullOrEmpty(setting))
                return null;

            string value = _headerFileContent.HeaderData[setting];
            bool parsedValue;
            if (setting.ToLowerInvariant() == WellKnownKeys.GpsStartCycleOn.ToLowerInvariant() && _parser.TryParse(value, out parsedValue))
            {
                setting = WellKnownKeyDisplayValueMap[WellKnownKeys.GpsStartCycleOn];
                value = parsedValue ? "On" : "Off";
            }

            return new HeaderContent
            {
                Setting = LocalizedStrings[setting.Replace("Onoff", "OnOff")],
                Value = value
            };
        }

        /// <summary>
        /// Initializes the view model
        /// </summary>
        public void Initialize()
        {
            DisplayName = LocalizedStrings["settings"];

            // Missing content, missing data or zero keys give an empty collection. Otherwise there
            // is one entry per key, in the order the keys are enumerated.
            if (_headerFileContent == null || _headerFileContent.HeaderData == null || _headerFileContent.HeaderData.Keys.Count < 1)
                HeaderContents = new ObservableCollection<HeaderContent>();
            else
                HeaderContents = new ObservableCollection<HeaderContent>(_headerFileContent.HeaderData.Keys.Select(GetHeaderContent));
        }

        #region IFlyoutViewModel Members

        /// <summary>
        /// Pushes back a close message to the owner flyout viewmodel
        /// </summary>
        public void Close()
        {
            // Tells the owning flyout menu item to close first, then closes this screen.
            _notifyOfFlyoutMenuItem.Close();
            TryClose();
        }

        #endregion
        public class HeaderContent
        {
            public string Setting { get; set; }

            public string Value { get; set; }
        }
    }
}
