/*
 * Keeps the settings for each menu level in a dictionary that subclasses fill through a fluent
 * For(level) chain. The menu builders read these answers level by level. A level that was never
 * configured reads a shared default: visible, active, securable, not a dialog, no separator, not a
 * button.
 */
using System.Collections.Generic;

namespace Ixrorio.DataViewer.Menu.Configuration
{
    public abstract class MenuNodeLevelConfigBase
    {
        /// <summary>
        /// There is one settings object per level. Calling For again on a level returns the same
        /// object, so flags from repeated chains add up.
        /// </summary>
        readonly Dictionary<MenuNodeLevel, MenuNodeSettings> _settings = new Dictionary<MenuNodeLevel, MenuNodeSettings>();

        public bool IsDialog(MenuNodeLevel menuNodeLevel)
        {
            return GetSetting(menuNodeLevel).IsDialog;
        }

        public bool Invisible(MenuNodeLevel menuNodeLevel)
        {
            return !GetSetting(menuNodeLevel).IsVisible;
        }

        public bool IsNotSecurable(MenuNodeLevel menuNodeLevel)
        {
            return GetSetting(menuNodeLevel).IsNotSecurable;
        }

        public bool HasSeparatorBefore(MenuNodeLevel menuNodeLevel)
        {
            return GetSetting(menuNodeLevel).HasSeparatorBefore;
        }

        /// <summary>
        /// Active means not marked Disabled. The hierarchy builder leaves inactive levels out of
        /// the menu entirely.
        /// </summary>
        public bool IsActive(MenuNodeLevel menuNodeLevel)
        {
            return !GetSetting(menuNodeLevel).IsDisabled;
        }

        public bool IsMenuButton(MenuNodeLevel menuNodeLevel)
        {
            return GetSetting(menuNodeLevel).IsMenuButton;
        }

        /// <summary>
        /// Every unconfigured level gets the same shared default instance. AfterForPart only
        /// changes dictionary entries, so the default is never altered.
        /// </summary>
        MenuNodeSettings GetSetting(MenuNodeLevel menuNodeLevel)
        {
            if (_settings.ContainsKey(menuNodeLevel))
                return _settings[menuNodeLevel];

            return DefaultMenuNodeSettings;
        }

        internal IMenuNodeSettings GetInternalSetting(MenuNodeLevel menuNodeLevel)
        {
            return GetSetting(menuNodeLevel);
        }

        protected AfterForPart For(MenuNodeLevel menuNodeLevel)
        {
            return new AfterForPart(menuNodeLevel, this);
        }

        /// <summary>
        /// Returns the same settings object the config itself uses, typed as IMenuNodeSettings.
        /// </summary>
        public IMenuNodeSettings GetMenuNodeSettings(MenuNodeLevel menuNodeLevel)
        {
            return GetInternalSetting(menuNodeLevel);
        }

        /// <summary>
        /// A fresh MenuNodeSettings, so it is visible and has every other flag false.
        /// </summary>
        static readonly MenuNodeSettings DefaultMenuNodeSettings = new MenuNodeSettings();

        /// <summary>
        /// The builder returned by For. Its constructor finds or creates the settings entry for the
        /// level, and each method sets one flag and returns itself so calls can be chained.
        /// </summary>
        protected class AfterForPart
        {
            readonly MenuNodeSettings _menuNodeSettings;

            public AfterForPart(MenuNodeLevel menuNodeLevel, MenuNodeLevelConfigBase config)
            {
                if (config._settings.ContainsKey(menuNodeLevel))
                {
                    _menuNodeSettings = config._settings[menuNodeLevel];
                }
                else
                {
                    var settings = new MenuNodeSettings();
                    config._settings.Add(menuNodeLevel, settings);
                    _menuNodeSettings = settings;
                }
            }

            public AfterForPart IsDialog()
            {
                _menuNodeSettings.IsDialog = true;
                return this;
            }

            public AfterForPart SeparatorBefore()
            {
                _menuNodeSettings.HasSeparatorBefore = true;
                return this;
            }

            public AfterForPart Disabled()
            {
                _menuNodeSettings.IsDisabled = true;
                return this;
            }

            public AfterForPart NotSecurable()
            {
                _menuNodeSettings.IsNotSecurable = true;
                return this;
            }

			public AfterForPart MenuButton()
			{
				_menuNodeSettings.IsMenuButton = true;
				return this;
			}

            /// <summary>
            /// Stores the argument as IsVisible. A call with no argument hides the level, and
            /// Invisible(true) shows it again.
            /// </summary>
            public AfterForPart Invisible(bool isVisible = false)
            {
                _menuNodeSettings.IsVisible = isVisible;
                return this;
            }
        }
    }
}
