/*
 * Defines the global, public email-notification options: when mail is sent by default, whether the
 * service runs, the sender address, log retention and the SMTP connection settings. Every class
 * derives from GlobalSystemOption<T> and only overrides getters, so the framework reads and stores
 * each value under the class's Id Guid. The third SystemOptionCategory argument differs for each
 * class in this file, running from 1 to 7. Hints such as IsRequired, MaxLength, MaskType and
 * EditMask are only declared here; nothing in this file enforces them.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Email
{
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 6)]
    public class EmailDefaultTime : GlobalSystemOption<DateTime>
    {
        public override Guid Id { get { return new Guid("60AD259C-D10F-48ED-A556-DC8C5E01F745"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override string Caption { get { return "Email_Default_Time"; } }

        /// <summary>
        /// The default is computed on every read rather than fixed. The date comes from the clock
        /// at the moment of the call and the time is always 02:00:00, so a read at 15:30 on any day
        /// gives that same day at 02:00:00. Two reads on either side of midnight give different
        /// dates. The year-month-day constructor leaves the result with DateTimeKind.Unspecified.
        /// </summary>
        public override DateTime DefaultValue
        {
            get
            {
                // This is local time, not UTC, so the default day follows the machine's time zone.
                var now = System.DateTime.Now;
                // 2 AM
                return new DateTime(now.Year, now.Month, now.Day, 2, 0, 0);
            }
        }
    }

    /// <summary>
    /// The disable email service
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 5)]
    public class DisableEmailService : GlobalSystemOption<bool>
    {
        public override Guid Id { get { return new Guid("18623EBA-BB5A-4ED0-BEDB-8505B271DE1B"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override bool DefaultValue { get { return false; } }

        public override string Caption { get { return "Disable_Email_Service"; } }
    }

    /// <summary>
    /// The email from
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 4)]
    public class EmailFrom : GlobalSystemOption<string>
    {
        public override Guid Id { get { return new Guid("9C9546CC-FE4E-4671-AF59-78FFF86EAC15"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override string DefaultValue { get { return "DoNotReply@company.com"; } }

        /// <summary>
        /// The sender address is mandatory, and the non-empty default means a new setup already
        /// meets that requirement.
        /// </summary>
        public override bool IsRequired
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Works with EditMask below: this value names the kind of pattern that the EditMask string
        /// holds.
        /// </summary>
        public override string MaskType
        {
            get
            {
                return "RegEx";
            }
        }

        public override string EditMask
        {
            get
            {
                // The pattern comes from a shared core constant, so a change there alters the mask
                // for any option that references it.
                return Core.Constants.DEVEXPRESS_EMAIL_ADDRESS_REGEX;
            }
        }

        public override string Caption { get { return "Email_From"; } }
    }

    /// <summary>
    /// The email log retention in days
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 7)]
    public class EmailLogRetentionInDays : GlobalSystemOption<int>
    {
        public override Guid Id { get { return new Guid("607E6D74-E8A8-45E9-A978-4368AD0265C7"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override string MaskType { get { return "RegEx"; } }

        /// <summary>
        /// Read as a regular expression, this matches one to four decimal digits: 180 or 9999 fit,
        /// but 10000 or a negative number do not. The default of 180 lies inside that range.
        /// </summary>
        public override string EditMask { get { return @"\d{1,4}"; } }

        public override int DefaultValue { get { return 180; } }

        public override string Caption { get { return "Email_Log_Retention_In_Days"; } }
    }

    /// <summary>
    /// The email smtp host name
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 1)]
    public class EmailSmtpHostName : GlobalSystemOption<string>
    {
        public override Guid Id { get { return new Guid("3B3C73CC-6572-44B1-B6F1-639D16CC5D8D"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override bool IsRequired { get { return true; } }

        public override int MaxLength { get { return 128; } }

        public override string DefaultValue { get { return "smtp.company.com"; } }

        public override string Caption { get { return "email_smtp_host_name"; } }
    }

    /// <summary>
    /// The email smtp password
    /// </summary>
    [SystemOptionDefaultEditor(SystemOptionEditorType.Password)]
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 3)]
    public class EmailSmtpPassword : GlobalSystemOption<string>
    {
        public override Guid Id { get { return new Guid("02CB094B-62AA-4273-B6FC-B068239EC387"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        /// <summary>
        /// The class carries the Password editor attribute, but the value is still an ordinary
        /// string, capped at 64 characters and empty by default.
        /// </summary>
        public override int MaxLength { get { return 64; } }

        public override string DefaultValue { get { return String.Empty; } }

        public override string Caption { get { return "email_smtp_password"; } }
    }

    /// <summary>
    /// The email smtp user name
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.EmailNotification, SystemOptionGroup.IXRORIO5, 2)]
    public class EmailSmtpUserName : GlobalSystemOption<string>
    {
        public override Guid Id { get { return new Guid("0427CA94-EDF3-4571-B2AD-593A16139156"); } }

        public override string Version7Constant
        {
            get { return null; }
        }

        public override int MaxLength { get { return 64; } }

        /// <summary>
        /// Empty by default, like the password, so the SMTP credentials start unset while the
        /// required host name already has a value.
        /// </summary>
        public override string DefaultValue { get { return String.Empty; } }

        public override string Caption { get { return "email_smtp_user_name"; } }
    }
}
