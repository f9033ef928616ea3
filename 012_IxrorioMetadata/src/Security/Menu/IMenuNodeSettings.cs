/*
 * Holds twenty read-only bool flags for one menu node and has no methods. An instance is a fixed
 * bundle of answers, of the kind GetMenuNodeSettings returns for a level.
 */
namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuNodeSettings
    {
        bool IsROWSelectionRequired { get; }
        bool OverrideAffectedByStandAlone { get; }
        bool IsNotSecurable { get; }
        bool IsNotSecurableButChildrenAre { get; }
        bool IsStandAlone { get; }
        bool IsApplicationScoped { get; }
        bool IsAddItemMenu { get; }
        bool IsFilteredBySelectedModule { get; }
        bool HasSeparatorBefore { get; }
        bool IsSelectedROWHidden { get; }
        bool IsCheckedSuppressedWhenSelected { get; }
        bool IsDisabled { get; }
        bool IsRootNode { get; }
        bool IsCustomizeMenuItem { get; }
        bool IsSubMenuItem { get; }
        /// <summary>
        /// IsNotSecurable and IsNotSecurableButChildrenAre stand apart from the four per-operation
        /// IsNonSecurable flags, and each is read on its own.
        /// </summary>
        bool IsNonSecurableAccess { get; }
        bool IsNonSecurableEdit { get; }
        bool IsNonSecurableAdd { get; }
        bool IsNonSecurableDelete { get; }
        bool IsExcludedFromSecurityCascading { get; }
    }
}
