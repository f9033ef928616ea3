/*
 * Declares a per-user boolean option, derived from UserSystemOption<bool>, with private default
 * scope and a default of false.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{

    [SystemOptionDefaultScope(SystemOptionScope.Private)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class EnableClassicMenu : UserSystemOption<bool>
    {
        #region Overrides of SystemOptionDefinition<bool>

        /// <summary>
        /// Returns false here, while the other options in this document keep the inherited IsActive
        /// value.
        /// </summary>
        public override bool IsActive { get { return false; } }

        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("9F0B3614-1546-455C-9053-C8CDFABE931B"); } }

        public override string Version7Constant { get { return null; } }

        public override string Caption { get { return "Show_Classic_Menu"; } }

        #endregion
    }
}
