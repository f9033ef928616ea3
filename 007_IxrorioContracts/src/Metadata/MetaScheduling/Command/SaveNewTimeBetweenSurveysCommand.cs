/*
 * Command carrying one new time-between-surveys record to save.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{
    public class SaveNewTimeBetweenSurveysCommand
    {
        public Primatives.TimeBetweenSurveysData TimeBetweenSurveys { get; set; }
    }
}
