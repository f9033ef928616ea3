/*
 * Answers configuration questions for each MenuNodeLevel. Sixteen bool predicates take only the
 * level. IsNonSecurableAccessLevel also takes a MenuAccessLevel, and GetMenuNodeSettings returns a
 * whole IMenuNodeSettings for the level.
 */
using Ixrorio.Contracts.Domain.Security.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuNodeLevelConfig
    {
        bool IsROWSelectionRequired(MenuNodeLevel menuNodeLevel);
        /// <summary>
        /// IMenuNodeSettings has no flag with this name; the nearest is
        /// OverrideAffectedByStandAlone. The two contracts therefore don't map member for member.
        /// </summary>
        bool IsAffectedByStandAlone(MenuNodeLevel menuNodeLevel);
        bool IsNotSecurable(MenuNodeLevel menuNodeLevel);
        bool IsNotSecurableButChildrenAre(MenuNodeLevel menuNodeLevel);
        bool IsStandAlone(MenuNodeLevel menuNodeLevel);
        bool IsApplicationScoped(MenuNodeLevel menuNodeLevel);
        bool IsAddItemMenu(MenuNodeLevel menuNodeLevel);
        bool IsFilteredBySelectedModule(MenuNodeLevel menuNodeLevel);
        bool IsCheckedSuppressedWhenSelected(MenuNodeLevel menuNodeLevel);
        bool HasSeparatorBefore(MenuNodeLevel menuNodeLevel);
        /// <summary>
        /// The settings expose IsDisabled and IsSelectedROWHidden rather than IsActive and
        /// IsROWSelectionVisible, so any mapping between them has to invert the meaning.
        /// </summary>
        bool IsActive(MenuNodeLevel menuNodeLevel);
        bool IsROWSelectionVisible(MenuNodeLevel menuNodeLevel);
        IMenuNodeSettings GetMenuNodeSettings(MenuNodeLevel menuNodeLevel);
        bool IsRootNode(MenuNodeLevel menuNodeLevel);
        bool IsExcludedFromMenu(MenuNodeLevel menuNodeLevel);
        bool IsCustomizeMenuItem(MenuNodeLevel menuNodeLevel);
        bool IsExcludedFromSecurityCascading(MenuNodeLevel menuNodeLevel);
        bool IsNonSecurableAccessLevel(MenuNodeLevel menuNodeLevel, MenuAccessLevel menuAccessLevel);
    }
}
