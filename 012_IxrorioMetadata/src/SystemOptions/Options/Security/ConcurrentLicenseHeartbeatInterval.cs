/*
 * Declares a global, public decimal option that holds a license heartbeat interval in hours,
 * defaulting to 1.0.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Security
{
    /// <summary>
    /// The heart beat interval in hours.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.SkyMultiServer, SystemOptionGroup.LicenseRules, 0)]
    public class ConcurrentLicenseHeartbeatInterval : GlobalSystemOption<decimal>
    {
        #region Overrides of SystemOptionDefinition<decimal>


        public override Guid Id { get { return new Guid("2E8ACB5F-1373-4FD6-A349-7A6D18A6DF62"); } }

        /// <summary>
        /// IxrorioKeepAliveServiceConfigFactory turns this value into milliseconds with an int
        /// cast: 1.0 gives 3,600,000 and 0.25 gives 900,000, and fractions of a millisecond are
        /// dropped. Values above about 596.5 hours exceed the int range, and the decimal cast then
        /// throws OverflowException.
        /// </summary>
        public override decimal DefaultValue { get { return 1.0m; } }

        public override string Version7Constant
        {
            get { return null; }
        }

        #endregion
        public override string Caption { get { return "Concurrent_License_Heartbeat_Interval_GlobalOption_Caption"; } }
    }
}
