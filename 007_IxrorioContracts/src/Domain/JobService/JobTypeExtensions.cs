/*
 * Renders a JobType as its underlying integer in invariant-culture digits.
 */
using System.Globalization;

namespace Ixrorio.Contracts.Domain.JobService
{
    public static class JobTypeExtensions
    {
        public static string JobTypeValue(this JobType jobType)
        {
            return ((int)jobType).ToString(CultureInfo.InvariantCulture);
        }
    }
}
