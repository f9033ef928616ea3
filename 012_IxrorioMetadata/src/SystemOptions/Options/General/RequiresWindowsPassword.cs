/*
 * Declares a global, public boolean option in the license-rules group that defaults to false. Next
 * to it sits a static class exposing one fixed Guid. The two are not linked in code, and
 * SecuritySettings is not an option definition.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The requires windows password.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.SkyMultiServer, SystemOptionGroup.LicenseRules, 0)]
    public class RequiresWindowsPassword : GlobalSystemOption<bool>
    {
        #region Overrides of SystemOptionDefinition<bool>

        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("413B9D0A-3C49-11E1-98FC-D9094924019B"); } }

        public override string Version7Constant { get { return null; } }

        public override string Caption { get { return "Requires_Windows_Password"; } }

        #endregion
    }

    public static class SecuritySettings
    {
        /// <summary>
        /// Because the field is static readonly, the Guid is created once when the class is first
        /// used and cannot be reassigned afterwards.
        /// </summary>
        public static readonly Guid AdDomainId = new Guid("DDCE4A9A-4454-41C6-A9EA-CCA8C5D93655");
    }
}
