/*
 * Supplies the current local date and time, and today's date at midnight, from the system clock
 * behind an interface.
 */
using System;

namespace Meldemex.Core.Services
{
    public class CurrentDateTime : ICurrentDateTime
    {
        public DateTime Now()
        {
            return DateTime.Now;
        }

        public DateTime Today()
        {
            return DateTime.Today;
        }
    }
}
