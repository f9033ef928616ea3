/*
 * Declares a global, public boolean option in the user-interface functionality group, with a
 * default of false and no Version7Constant key. Only getters are overridden; storage and lookup by
 * the Id Guid are left to GlobalSystemOption<bool>.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The disable link attachments.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 5)]
    public class DisableLinkAttachments : GlobalSystemOption<bool>
    {
        public override Guid Id { get { return new Guid("056DDA7B-8E91-446b-9636-311AE53685E2"); } }

        public override string Version7Constant { get { return null; } }

        public override bool DefaultValue { get { return false; } }

        public override string Caption { get { return "Disable_Link_Attachments"; } }
    }
}
