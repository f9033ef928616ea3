/*
 * Returns a fixed earliest date of 1 January 1961 at midnight.
 */
using System;

namespace Meldemex.Core.Services
{
    public class DataEntryMinimumDate : IDataEntryMinimumDate
    {
        public DateTime Get()
        {
            return new DateTime(1961, 1, 1);
        }
    }
}
