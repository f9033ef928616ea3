/*
 * Scheduling time units numbered from 1, so the default value 0 matches no member.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    public enum TimeUnit
    {
        Day = 1,
        Week = 2,
        HalfMonth = 3,
        Month = 4,
        MonthAndHalfMonth = 5,
        Year = 6
    }
}
