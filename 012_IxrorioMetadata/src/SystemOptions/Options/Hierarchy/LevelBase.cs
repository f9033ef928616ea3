/*
 * Five string options, Level1 to Level5, that share a base restricting input to a short regex.
 * Level1 has no dependencies and uses the base rule that is always visible. Level2 to Level5 each
 * depend on the Levels type and decide visibility from the HierarchyLevels value in the array
 * passed to IsVisible, appearing progressively as that value rises. Level1 defaults to "ROW",
 * Level2 to "Category", and the rest to an empty string.
 */
using System;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Hierarchy
{
    /// <summary>
    /// Base class for the Hierarchy level option. This option identifies the column that will be used
    /// for a given level in the hierarchy.
    /// </summary>
    public abstract class LevelBase : GlobalSystemOption<string>
    {
        /// <summary>
        /// These getters ignore the backing fields, so the base constructor's "None" and its
        /// length-based mask are never returned for level options.
        /// </summary>
        public override string MaskType
        {
            get { return "RegEx"; }
        }

        public override string EditMask
        {
            // Allows up to 10 letters, digits or spaces. For example, "Row 1" fits, while
            // "Region_A" does not because of the underscore.
            get { return "[a-zA-Z0-9 ]{0,10}"; }
        }

        public override string Caption
        {
            // Every concrete level overrides this again with its own caption.
            get { return "Level_Base"; }
        }
    }

    [SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy, order: 1)]
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
    public class Level1 : LevelBase
    {
        public override Guid Id
        {
            get { return new Guid("ACF6047F-020C-4A3D-A850-79861F325127"); }
        }

        public override string DefaultValue
        {
            get { return "ROW"; }
        }

        public override string Version7Constant
        {
            get { return "LEVEL1"; }
        }

        public override string Caption
        {
            get { return "Level_One"; }
        }

        public override string SortText
        {
            get { return "Level 1"; }
        }
    }

    [SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy, order: 2)]
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
    public class Level2 : LevelBase
    {
        public override Guid Id
        {
            get { return new Guid("745E19FF-3BE2-4AFD-BBC8-4F42E256321A"); }
        }

        public override string DefaultValue
        {
            get { return "Category"; }
        }

        /// <summary>
        /// Visible relies on the array given to IsVisible holding the HierarchyLevels value.
        /// </summary>
        public override Type[] Dependencies
        {
            get { return new[] { typeof(Levels) }; }
        }

        public override Func<object[], bool> IsVisible
        {
            get { return Visible; }
        }

        private bool Visible(object[] dependencies)
        {
            // Single throws unless exactly one element passes the filter. This check uses >=, so
            // Level2 shows at TwoLevels and above.
            return (HierarchyLevels)dependencies.Single(x => x.IsTypeOf<HierarchyLevels>().IsNotNull()) >= HierarchyLevels.TwoLevels;
        }

        public override string Version7Constant
        {
            get { return "LEVEL2"; }
        }

        public override string Caption
        {
            get { return "Level_Two"; }
        }

        public override string SortText
        {
            get { return "Level 2"; }
        }
    }

    [SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy, order: 3)]
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
    public class Level3 : LevelBase
    {
        public override Guid Id
        {
            get { return new Guid("56B04FC6-27BD-4A5C-8CC8-326E66336FBD"); }
        }

        public override string DefaultValue
        {
            // Empty by default, so the third level is unset until a stored setting supplies a
            // value.
            get { return String.Empty; }
        }

        public override Type[] Dependencies
        {
            get { return new[] { typeof(Levels) }; }
        }

        public override Func<object[], bool> IsVisible
        {
            get { return Visible; }
        }

        private bool Visible(object[] dependencies)
        {
            // Strictly greater than TwoLevels, so Level3 stays hidden at TwoLevels.
            return (HierarchyLevels)dependencies.Single(x => x.IsTypeOf<HierarchyLevels>().IsNotNull()) > HierarchyLevels.TwoLevels;
        }

        public override string Version7Constant
        {
            get { return "LEVEL3"; }
        }

        public override string Caption
        {
            get { return "Level_Three"; }
        }

        public override string SortText
        {
            get { return "Level 3"; }
        }
    }

    [SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy, order: 4)]
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
    public class Level4 : LevelBase
    {
        public override Guid Id
        {
            get { return new Guid("8D4CF27D-6900-4158-A53F-779B1D8A0451"); }
        }

        public override string DefaultValue
        {
            get { return String.Empty; }
        }

        public override Type[] Dependencies
        {
            get { return new[] { typeof(Levels) }; }
        }

        public override Func<object[], bool> IsVisible
        {
            get { return Visible; }
        }

        private bool Visible(object[] dependencies)
        {
            // Strictly greater than ThreeLevels.
            return (HierarchyLevels)dependencies.Single(x => x.IsTypeOf<HierarchyLevels>().IsNotNull()) > HierarchyLevels.ThreeLevels;
        }

        public override string Version7Constant
        {
            get { return "LEVEL4"; }
        }

        public override string Caption
        {
            get { return "Level_Four"; }
        }

        public override string SortText
        {
            get { return "Level 4"; }
        }
    }

    [SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy, order: 5)]
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
    public class Level5 : LevelBase
    {
        public override Guid Id
        {
            get { return new Guid("2B84CE7F-5963-4FF7-A3EB-72960588C430"); }
        }

        public override string DefaultValue
        {
            get { return String.Empty; }
        }

        public override Type[] Dependencies
        {
            get { return new[] { typeof(Levels) }; }
        }

        public override Func<object[], bool> IsVisible
        {
            get { return Visible; }
        }

        private bool Visible(object[] dependencies)
        {
            // Strictly greater than FourLevels.
            return (HierarchyLevels)dependencies.Single(x => x.IsTypeOf<HierarchyLevels>().IsNotNull()) > HierarchyLevels.FourLevels;
        }


        public override string Version7Constant
        {
            get { return "LEVEL5"; }
        }

        public override string Caption
        {
            get { return "Level_Five"; }
        }

        public override string SortText
        {
            get { return "Level 5"; }
        }
    }
}
