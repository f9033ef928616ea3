/*
 * Values start at 1: Once is 1, Twice is 2; no member is 0.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum MonthlyFrequency
    {
        Once = 1,

        Twice = 2
    }
}
