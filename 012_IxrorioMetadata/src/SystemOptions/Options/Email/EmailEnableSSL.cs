/*
 * Declares a global, public boolean option in the email-notification category with a default of
 * false, so it stays off until a stored value turns it on. Like its siblings, it only overrides
 * getters of GlobalSystemOption<bool>.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Email
{
    /// <summary>
    /// The email enable ssl
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 5)]
    public class EmailEnableSSL : GlobalSystemOption<bool>
    {
        public override Guid Id { get { return new Guid("A1BF5206-D79A-417A-AF07-5DDC4A49EFB2"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override bool DefaultValue { get { return false; } }

        public override string Caption { get { return "email_enable_ssl"; } }
    }
}
