/*
 * Four schedule frequencies with explicit values 0 through 3, Daily to Quarterly.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum JobScheduleFrequencyType
    {
        Daily = 0,

        Weekly = 1,

        Monthly = 2,

        Quarterly = 3
    }
}
