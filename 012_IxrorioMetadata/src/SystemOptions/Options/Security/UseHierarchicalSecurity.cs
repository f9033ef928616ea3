/*
 * Declares a global, public boolean option in the authentication group, with a non-null
 * Version7Constant key.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Security
{
    /// <summary>
    /// The use hierarchical security option.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.Authentication, SystemOptionGroup.Authentication, 0)]
    public class UseHierarchicalSecurity : GlobalSystemOption<bool>
    {
        public override Guid Id { get { return new Guid("D8C1270C-8179-485E-BD8D-8EA9318E5F2D"); } }

        /// <summary>
        /// Defaults to true, which makes it the only boolean option in this document whose default
        /// is not false.
        /// </summary>
        public override bool DefaultValue { get { return true; } }

        public override string Version7Constant { get { return "HRIGHTS"; } }

        public override string Caption { get { return "Use_Hierarchical_Security"; } }
    }
}
