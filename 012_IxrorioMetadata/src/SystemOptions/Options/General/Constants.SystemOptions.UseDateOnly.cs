/*
 * Declares a global, public boolean option in the user-interface functionality group, with a
 * default of false and no Version7Constant key. As with its siblings, storage and lookup by Id are
 * left to GlobalSystemOption<bool>.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class UseDateOnly : GlobalSystemOption<bool>
    {
        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("AFDAC295-AB32-428D-860C-891E55904ABD"); } }

        public override string Version7Constant { get { return null; } }

        public override string Caption { get { return "Use_Date_Only"; } }
    }
}
