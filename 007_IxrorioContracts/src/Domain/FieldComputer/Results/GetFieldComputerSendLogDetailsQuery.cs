/*
 * Query fixed at construction to one log timestamp, plus a result type that carries a facility
 * list string.
 */
using System;

namespace Ixrorio.Contracts.Domain.FieldComputer.Results
{
    public class GetFieldComputerSendLogDetailsQuery
    {
        /// <summary>
        /// Get-only, so the timestamp is set once, by the constructor.
        /// </summary>
        public DateTime FieldComputerLogDateTime { get; }

        public GetFieldComputerSendLogDetailsQuery(DateTime logDate)
        {
            FieldComputerLogDateTime = logDate;
        }
    }
    public class FieldComputerLogDetailsInfo
    {
        public string FacilityList { get; set; }
    }
}
