using System.Linq;

namespace Ixrorio.Contracts.ChangeTracking
{
    /// <summary>
    /// Keys for change-tracking settings, so the string values must match the stored setting names.
    /// </summary>
    public static class ChangeTrackingSettingNames
    {
        /// <summary>
        /// MSCDC Schemas are created and the capture job is running.
        /// </summary>
        public const string EnabledGlobally = "Enabled";

        /// <summary>
        /// The auto-grant account must have permissions to run the capture job and to alter 
        /// MSSQL-installed CDC Objects. Eg "ALTER TRACE"
        /// </summary>
        public const string AutoGrant_VIEW_SERVER_STATE_Privilege = "AutoGrant_VIEW_SERVER_STATE_Privilege";

        /// <summary>
        /// Execution Interval, in seconds, for the separate CDC capture "continuous" job.
        /// </summary>
        public const string CDCCapture_PollingInterval = "CDCCapture_PollingInterval";

        /// <summary>
        /// Either "Inline" or "Continuous". Inline is fired after every change, manually. Continuous is
        /// a separate job that is fired on cadence. Note that "Continuous" is preferred over "Inline", because
        /// inline belongs to the SQL30-maintained schemas and Continuous lives outside in a separate process, and
        /// there's less risk of contention for business transactions.
        /// </summary>
        public const string CDCCapture_MSCDC_Capture_Job_ExecutionMode = "CDCCapture_MSCDC_Capture_Job_ExecutionMode";

        /// <summary>
        /// In hh:mm:ss format. How long before the Continuous job will timeout.
        /// </summary>
        public const string CDCCapture_ProcessTimeout = "CDCCapture_ProcessTimeout";

        /// <summary>
        /// How frequently to sync transactions. More = longer, fewer = shorter. Defaults to 10k
        /// </summary>
        public const string CDCCapture_Transaction_BatchSize = "CDCCapture_Transaction_BatchSize";

        /// <summary>
        /// How frequently to sync writes within each transaction. More = longer, fewer = shorter. Defaults to 1k
        /// </summary>
        public const string CDCCapture_Transaction_LOPS_BatchSize = "CDCCapture_Transaction_LOPS_BatchSize";

        /// <summary>
        /// How many "seconds" should be in a single rolling interval. Defaults to 60 minutes. Don't change this.
        /// </summary>
        public const string Subscription_Synchronization_RollingPeriod = "Subscription_Synchronization_RollingPeriod";

        /// <summary>
        /// Exclusion patterns. Ignored applications if they match this pattern. Comma-separated. Uses SQL
        /// LIKE syntax, since it's a SQL comparision. Eg: `%LogServices%` would block change log entries
        /// from LogServices.
        /// </summary>
        public const string Subscription_Synchronization_ApplicationName_Exclusion_Patterns = "Subscription_Synchronization_ApplicationName_Exclusion_Patterns";
    }
}
