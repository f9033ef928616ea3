/*
 * Renders an ImportJobState as its underlying integer in invariant-culture digits.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public static class ImportJobStatesExtensions
    {
        public static string StateValue(this ImportJobState state)
        {
            return ((int)state).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
