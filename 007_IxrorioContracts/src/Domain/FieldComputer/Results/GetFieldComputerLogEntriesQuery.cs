/*
 * Holds a log-direction filter for a log-entries query, plus a result type that carries one log
 * timestamp.
 */
using System;

namespace Ixrorio.Contracts.Domain.FieldComputer.Results
{
    public class GetFieldComputerLogEntriesQuery
    {
        public FieldComputerLogDirection Direction { get; set; }
    }

    public class FieldComputerLogEntriesInfo
    {
        public DateTime FieldComputerLogDateTime { get; set; }
    }
}
