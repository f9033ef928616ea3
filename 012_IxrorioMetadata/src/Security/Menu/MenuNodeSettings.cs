/*
 * Holds the flags for one menu level. Every property starts false, and the configuration chain in
 * MenuNodeLevelConfigBase only ever sets them to true.
 */
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.Security.Menu
{
	[ExcludeFromScan]
	public class MenuNodeSettings : IMenuNodeSettings
	{
		/// <summary>
		/// The protected internal setters limit writes to this assembly and to subclasses.
		/// </summary>
		public bool IsROWSelectionRequired { get; protected internal set; }
		public bool OverrideAffectedByStandAlone { get; protected internal set; }
		public bool IsNotSecurable { get; protected internal set; }
		public bool IsNotSecurableButChildrenAre { get; protected internal set; }
		public bool IsStandAlone { get; protected internal set; }
		public bool IsApplicationScoped { get; protected internal set; }
		public bool IsAddItemMenu { get; protected internal set; }
		public bool IsFilteredBySelectedModule { get; protected internal set; }
		public bool HasSeparatorBefore { get; protected internal set; }
		public bool IsSelectedROWHidden { get; protected internal set; }
		public bool IsCheckedSuppressedWhenSelected { get; protected internal set; }
		public bool IsDisabled { get; protected internal set; }
		public bool IsRootNode { get; protected internal set; }
		public bool IsCustomizeMenuItem { get; protected internal set; }
		public bool IsSubMenuItem { get; protected internal set; }
		/// <summary>
		/// The four IsNonSecurable flags are read per access level through the strategy map in
		/// IsNonSecurableAccessLevel.
		/// </summary>
		public bool IsNonSecurableAccess { get; protected internal set; }
		public bool IsNonSecurableEdit { get; protected internal set; }
		public bool IsNonSecurableAdd { get; protected internal set; }
		public bool IsNonSecurableDelete { get; protected internal set; }
		/// <summary>
		/// This setter is public, unlike the rest. ExcludeFromSecurityCascade sets it and
		/// IsExcludedFromSecurityCascading reads it.
		/// </summary>
		public bool IsExcludedFromSecurityCascading { get; set; }
	}
}
