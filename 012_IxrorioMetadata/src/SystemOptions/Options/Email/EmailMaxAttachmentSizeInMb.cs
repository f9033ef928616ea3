/*
 * Declares a global, public integer option that holds an attachment size limit, with a default of
 * 10. The caption key names megabytes as the unit.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Email
{
    /// <summary>
    /// The email max attachment size in mb
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 8)]
    public class EmailMaxAttachmentSizeInMb : GlobalSystemOption<int>
    {
        public override Guid Id { get { return new Guid("50DD94FE-E192-4248-87E7-40DAA0BF2A58"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override string MaskType { get { return "RegEx"; } }

        /// <summary>
        /// As a regular expression, this allows one to four digits, so values from 0 to 9999 can be
        /// entered; the default of 10 fits.
        /// </summary>
        public override string EditMask { get { return @"\d{1,4}"; } }

        public override int DefaultValue { get { return 10; } }

        public override string Caption { get { return "email_max_attachment_size_in_mb"; } }
    }
}
