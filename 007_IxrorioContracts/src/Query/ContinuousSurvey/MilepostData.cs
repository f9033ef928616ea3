/*
 * Start and end milepost strings with a location identifier, all fixed by the constructor because
 * every setter is private. AppendFromSurveyOverlapQuery.ToMilepostData fills it from station
 * numbers.
 */
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class MilepostData
    {
        public MilepostData(string startingMilepost, string endingMilepost, string locationIdentifier)
        {
            StartingMilepost = startingMilepost;
            EndingMilepost = endingMilepost;
            LocationIdentifier = locationIdentifier;
        }

        public string StartingMilepost { get; private set; }
        public string EndingMilepost { get; private set; }
        public string LocationIdentifier { get; private set; }
    }
}
