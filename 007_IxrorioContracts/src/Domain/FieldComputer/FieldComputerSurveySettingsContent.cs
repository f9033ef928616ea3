namespace Ixrorio.Contracts.Domain.FieldComputer
{
    /// <summary>
    /// This is the raw XML content of the Survey Settings output XML file.
    /// It may be serialized in the "indented" format.
    /// </summary>
    public class FieldComputerSurveySettingsContent
    {
        /// <summary>
        /// The content may be indented, so compare its meaning rather than its exact text.
        /// </summary>
        public string RawContent { get; set; }
    }
}
