/*
 * Command carrying an array of changed time-between-surveys records.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{
    public class SaveTimeBetweenSurveysChangesCommand
    {
        public Primatives.TimeBetweenSurveysData[] Changes { get; set; }
    }
}
