namespace Ixrorio.Contracts.Domain.FieldComputer
{
    /// <summary>
    /// Values are implicit, 0 to 3, as the trailing comments show. Inserting a member before the
    /// end renumbers those after it.
    /// </summary>
    public enum FieldComputerReceiveSurveyAssignment
    {
        NoAssignment, // 0

        AutomaticAssignment, // 1

        ManualAssignment, // 2

        UseRecorded // 3
    }
}
