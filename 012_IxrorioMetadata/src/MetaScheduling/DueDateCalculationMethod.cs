namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// DueDateCalculationMethod.Target
    /// Meaning: Target year method.
    /// 
    /// DueDateCalculationMethod.LastSurvey
    /// Meaning: Month or half month with respect to last survey.
    /// 
    /// DueDateCalculationMethod.Xy 
    /// This requires TimeBetweenSurveys attribute has been set.
    /// </summary>
    public enum DueDateCalculationMethod
    {
        /// <summary>
        /// Explicit values start at 1, so a default of zero matches no method.
        /// </summary>
        Target = 1,
        LastSurvey = 2,
        /// <summary>
        /// Usable only when TimeBetweenSurveys is set.
        /// </summary>
        Xy = 3
    }
}
