/*
 * Supplies the current date-time and date through an interface rather than the static DateTime
 * members.
 */
using System;

namespace Meldemex.Core.Services
{
    public interface ICurrentDateTime
    {
        DateTime Now();
        DateTime Today();
    }
}
