/*
 * Declares a per-user boolean option with private default scope and IsAdminScope set. It defaults
 * to false and carries a non-null Version7Constant key.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The include unit of measure in all captions.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class IncludeUnitOfMeasureInAllCaptions : UserSystemOption<bool>
    {
        #region fields

        /// <summary>
        /// Parsed once for the type and reused, so Id reads do not build a new Guid each time as
        /// most sibling options do. The Guid parser accepts the braces in the string.
        /// </summary>
        private static readonly Guid id = new Guid("{61C7CD5F-F75A-4078-B2C2-2BC37DD6FDD6}");

        #endregion fields

        #region overrides

        public override Guid Id { get { return id; } }

        public override string Version7Constant { get { return "UNITOFMEASURE"; } }

        public override bool DefaultValue { get { return false; } }

        public override string Caption { get { return "Include_Unit_Of_Measure_In_All_Captions"; } }

        #endregion overrides
    }
}
