/*
 * Stores per-level menu settings in a dictionary and answers queries about them. Subclasses fill
 * the dictionary in their constructor through For, whose AfterForPart gets or creates the entry
 * for one level and sets flags by chained calls. Every query looks the level up through
 * GetSetting. If the level has no entry, GetSetting returns one shared default with all flags
 * false, so an unconfigured level reads as securable, active, ROW-visible and not stand-alone.
 */
using System;
using System.Collections.Generic;

using Ixrorio.Contracts.Domain.Security.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
	public abstract class MenuNodeLevelConfigBase
	{
		/// <summary>
		/// Holds one entry per level, created by the first For call and reused afterwards, so
		/// repeated For calls for the same level merge their flags.
		/// </summary>
		private readonly Dictionary<MenuNodeLevel, MenuNodeSettings> _settings = new Dictionary<MenuNodeLevel, MenuNodeSettings>();
		/// <summary>
		/// Maps each access level to the flag that marks it non-securable. The indexer in
		/// IsNonSecurableAccessLevel throws KeyNotFoundException for any access level not in this
		/// map.
		/// </summary>
		private readonly Dictionary<MenuAccessLevel, Func<MenuNodeSettings, bool>> _strategies = new Dictionary<MenuAccessLevel, Func<MenuNodeSettings, bool>>
		{
		  { MenuAccessLevel.Access, s => s.IsNonSecurableAccess },
		  { MenuAccessLevel.Edit, s => s.IsNonSecurableEdit },
		  { MenuAccessLevel.Add, s => s.IsNonSecurableAdd },
		  { MenuAccessLevel.Delete, s => s.IsNonSecurableDelete },
		};

		public bool IsROWSelectionRequired(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsROWSelectionRequired;
		}
		/// <summary>
		/// Reads the flag set by OverrideAffectedByStandAlone; without that call it returns false.
		/// </summary>
		public bool IsAffectedByStandAlone(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).OverrideAffectedByStandAlone;
		}
		public bool IsNotSecurable(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsNotSecurable;
		}
		public bool IsNotSecurableButChildrenAre(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsNotSecurableButChildrenAre;
		}
		public bool IsStandAlone(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsStandAlone;
		}
		public bool IsApplicationScoped(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsApplicationScoped;
		}
		public bool IsAddItemMenu(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsAddItemMenu;
		}
		public bool IsFilteredBySelectedModule(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsFilteredBySelectedModule;
		}
		public bool IsCheckedSuppressedWhenSelected(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsCheckedSuppressedWhenSelected;
		}
		public bool HasSeparatorBefore(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).HasSeparatorBefore;
		}
		/// <summary>
		/// Inverts the hidden flag, so the all-false default gives a visible ROW selection.
		/// </summary>
		public bool IsROWSelectionVisible(MenuNodeLevel menuNodeLevel)
		{
			return !GetSetting(menuNodeLevel).IsSelectedROWHidden;
		}
		/// <summary>
		/// Inverts IsDisabled, so a level is active unless Disabled was chained for it.
		/// </summary>
		public bool IsActive(MenuNodeLevel menuNodeLevel)
		{
			return !GetSetting(menuNodeLevel).IsDisabled;
		}
		public bool IsRootNode(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsRootNode;
		}
		/// <summary>
		/// For example, on a level set with SecureAccessOnly, Access reads IsNonSecurableAccess,
		/// which is false, while Edit reads IsNonSecurableEdit, which is true.
		/// </summary>
		public bool IsNonSecurableAccessLevel(MenuNodeLevel menuNodeLevel, MenuAccessLevel menuAccessLevel)
		{
			return _strategies[menuAccessLevel].Invoke(GetSetting(menuNodeLevel));
		}
		public bool IsCustomizeMenuItem(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsCustomizeMenuItem;
		}
		public bool IsExcludedFromMenu(MenuNodeLevel menuNodeLevel)
		{
			// True when either flag is set, so both the Customize entries and the SubMenuItem
			// entries count as excluded.
			return GetSetting(menuNodeLevel).IsCustomizeMenuItem || GetSetting(menuNodeLevel).IsSubMenuItem;
		}
		public bool IsExcludedFromSecurityCascading(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel).IsExcludedFromSecurityCascading;
		}

		/// <summary>
		/// TryGetValue avoids a lookup exception for unconfigured levels and returns the shared
		/// default instead.
		/// </summary>
		private MenuNodeSettings GetSetting(MenuNodeLevel menuNodeLevel)
		{
			MenuNodeSettings setting;
			if (_settings.TryGetValue(menuNodeLevel, out setting))
			{
				return setting;
			}

			return DefaultMenuNodeSettings;
		}

		internal IMenuNodeSettings GetInternalSetting(MenuNodeLevel menuNodeLevel)
		{
			return GetSetting(menuNodeLevel);
		}

		/// <summary>
		/// Protected, so only subclasses can add or change settings.
		/// </summary>
		protected AfterForPart For(MenuNodeLevel menuNodeLevel)
		{
			return new AfterForPart(menuNodeLevel, this);
		}

		/// <summary>
		/// Static and shared by all instances and every unconfigured level. AfterForPart never
		/// writes to it because it always creates a fresh entry.
		/// </summary>
		private static readonly MenuNodeSettings DefaultMenuNodeSettings = new MenuNodeSettings();

		protected class AfterForPart
		{
			private readonly MenuNodeSettings _menuNodeSettings;

			/// <summary>
			/// Gets or creates the entry in the owning config's dictionary. Every chained call then
			/// changes that stored object directly.
			/// </summary>
			public AfterForPart(MenuNodeLevel menuNodeLevel, MenuNodeLevelConfigBase config)
			{
				if (!config._settings.TryGetValue(menuNodeLevel, out _menuNodeSettings))
				{
					_menuNodeSettings = new MenuNodeSettings();
					config._settings.Add(menuNodeLevel, _menuNodeSettings);
				}
			}

			public AfterForPart ROWSelectionRequired()
			{
				_menuNodeSettings.IsROWSelectionRequired = true;
				return this;
			}
			public AfterForPart OverrideAffectedByStandAlone()
			{
				_menuNodeSettings.OverrideAffectedByStandAlone = true;
				return this;
			}
			public AfterForPart NotSecurable()
			{
				_menuNodeSettings.IsNotSecurable = true;
				return this;
			}
			public AfterForPart NonSecurableAccess()
			{
				_menuNodeSettings.IsNonSecurableAccess = true;
				return this;
			}
			public AfterForPart NonSecurableEdit()
			{
				_menuNodeSettings.IsNonSecurableEdit = true;
				return this;
			}
			public AfterForPart NonSecurableAdd()
			{
				_menuNodeSettings.IsNonSecurableAdd = true;
				return this;
			}
			public AfterForPart NonSecurableDelete()
			{
				_menuNodeSettings.IsNonSecurableDelete = true;
				return this;
			}
			/// <summary>
			/// Access is left untouched, so it stays securable unless NonSecurableAccess is also
			/// chained.
			/// </summary>
			public AfterForPart SecureAccessOnly()
			{
				_menuNodeSettings.IsNonSecurableEdit = true;
				_menuNodeSettings.IsNonSecurableAdd = true;
				_menuNodeSettings.IsNonSecurableDelete = true;
				return this;
			}
			/// <summary>
			/// Besides its own flag, this makes all four access levels non-securable for this
			/// level.
			/// </summary>
			public AfterForPart NotSecurableButChildrenAre()
			{
				_menuNodeSettings.IsNotSecurableButChildrenAre = true;
				_menuNodeSettings.IsNonSecurableAccess = true;
				_menuNodeSettings.IsNonSecurableEdit = true;
				_menuNodeSettings.IsNonSecurableAdd = true;
				_menuNodeSettings.IsNonSecurableDelete = true;
				return this;
			}
			public AfterForPart StandAlone()
			{
				_menuNodeSettings.IsStandAlone = true;
				return this;
			}
			public AfterForPart ApplicationScoped()
			{
				_menuNodeSettings.IsApplicationScoped = true;
				return this;
			}
			public AfterForPart AddItemMenu()
			{
				_menuNodeSettings.IsAddItemMenu = true;
				return this;
			}
			public AfterForPart FilteredBySelectedModule()
			{
				_menuNodeSettings.IsFilteredBySelectedModule = true;
				return this;
			}
			public AfterForPart SeparatorBefore()
			{
				_menuNodeSettings.HasSeparatorBefore = true;
				return this;
			}
			public AfterForPart ROWSelectionHidden()
			{
				_menuNodeSettings.IsSelectedROWHidden = true;
				return this;
			}
			public AfterForPart SuppressIsCheckedWhenSelected()
			{
				_menuNodeSettings.IsCheckedSuppressedWhenSelected = true;
				return this;
			}
			public AfterForPart RootNode()
			{
				_menuNodeSettings.IsRootNode = true;
				return this;
			}
			public AfterForPart Disabled()
			{
				_menuNodeSettings.IsDisabled = true;
				return this;
			}
			public AfterForPart CustomizeMenuItem()
			{
				_menuNodeSettings.IsCustomizeMenuItem = true;
				return this;
			}
			public AfterForPart SubMenuItem()
			{
				_menuNodeSettings.IsSubMenuItem = true;
				return this;
			}
			public AfterForPart ExcludeFromSecurityCascade()
			{
				_menuNodeSettings.IsExcludedFromSecurityCascading = true;
				return this;
			}
		}

		/// <summary>
		/// Returns the object held in the dictionary, or the shared default when the level has
		/// none.
		/// </summary>
		public IMenuNodeSettings GetMenuNodeSettings(MenuNodeLevel menuNodeLevel)
		{
			return GetInternalSetting(menuNodeLevel);
		}
	}
}
