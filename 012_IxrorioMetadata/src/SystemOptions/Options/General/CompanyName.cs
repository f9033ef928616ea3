/*
 * Declares a global, public string option for a company name, with a literal default of "Company
 * Name" and a MaxLength of 40 characters.
 */
using System;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The company name.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Titles, 0)]
    public class CompanyName : GlobalSystemOption<string>
    {
        #region Overrides of SystemOptionDefinition<string>

        public override string DefaultValue { get { return "Company Name"; } }

        public override int MaxLength { get { return 40; } }

        public override Guid Id { get { return new Guid("D67F30CD-E71D-4BCF-8B13-45522239C987"); } }

        /// <summary>
        /// This option returns a non-null Version7Constant key, whereas many sibling options in
        /// this document return null. Changing the key changes how the option is matched by
        /// whatever reads that constant.
        /// </summary>
        public override string Version7Constant { get { return "PAGE_TITLE"; } }

        public override string Caption { get { return "Company_Name"; } }

        #endregion
    }
}
