/*
 * Declares a global, public option in the hierarchy group whose value is a HierarchyLevels enum.
 * It returns the constant Version7Constant key "LEVELS", and a new Guid is built from the same
 * string on each Id read. Storage and lookup are left to GlobalSystemOption<HierarchyLevels>.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Hierarchy
{
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.Ixrorio, SystemOptionGroup.Hierarchy, 0)]
    public class Levels : GlobalSystemOption<HierarchyLevels>
    {
        #region Overrides of SystemOptionDefinition<HierarchyLevels>

        public override Guid Id { get { return new Guid("E52EFD50-FE20-46DD-875A-0E516F1CD573"); } }
        /// <summary>
        /// Unless a value has been saved, the hierarchy uses TwoLevels.
        /// </summary>
        public override HierarchyLevels DefaultValue { get { return HierarchyLevels.TwoLevels; } }
        public override string Version7Constant { get { return "LEVELS"; } }
        public override string Caption { get { return "Levels"; } }

        #endregion
    }
}
