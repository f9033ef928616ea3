/*
 * One bit per weekday, so Monday | Friday is 0x11 and all seven days together are 0x7F.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    [Flags()]
    public enum FrequencyDayOfWeek
    {
        Monday = 0x1,

        Tuesday = 0x2,

        Wednesday = 0x4,

        Thursday = 0x8,

        Friday = 0x10,

        Saturday = 0x20,

        Sunday = 0x40
    }
}
