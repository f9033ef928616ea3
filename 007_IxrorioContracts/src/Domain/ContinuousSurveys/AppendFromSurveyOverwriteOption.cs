namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    /// <summary>
    /// Cancel is 0, so an unset value means cancel.
    /// </summary>
    public enum AppendFromSurveyOverwriteOption
    {
        /// <summary>
        /// Cancel
        /// </summary>
        Cancel,

        /// <summary>
        /// Overwrite Existing with New
        /// </summary>
        Overwrite,

        /// <summary>
        /// Keep Existing, Ignore New
        /// </summary>
        KeepExistingIgnoreNew,

        /// <summary>
        /// Keep Both
        /// </summary>
        KeepBoth
    }
}
