/*
 * Returns the earliest DateTime accepted for data entry.
 */
using System;

namespace Meldemex.Core.Services
{
    public interface IDataEntryMinimumDate
    {
        DateTime Get();
    }
}
