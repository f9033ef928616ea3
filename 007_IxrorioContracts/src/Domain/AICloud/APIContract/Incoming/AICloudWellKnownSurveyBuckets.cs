namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming
{
    /// <summary>
    /// These cannot change without impacting external integrators.
    /// </summary>
    public static class AICloudWellKnownSurveyBuckets
    {
        /// <summary>
        /// These strings are matched exactly, so changing one breaks callers that send the old
        /// value.
        /// </summary>
        public const string DAT_FILE_BUCKET = "DAT";

        public const string VLS_FILE_BUCKET = "VLS";

        public const string HIST_FILE_BUCKET = "HIST";

        public const string ZDVA_FILE_BUCKET = "ZDVA";
    }
}
