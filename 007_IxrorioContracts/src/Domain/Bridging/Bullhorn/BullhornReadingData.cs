/*
 * One timed Bullhorn reading for a data point; as a value object, its equality ignores the time of
 * day of TransmissionDateTime.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class BullhornReadingData : ValueObject<BullhornReadingData>
    {
        public Int64 UnitDataPointId { get; set; }

        public DateTime TransmissionDateTime { get; set; }

        public Object ReadingValue { get; set; }

        public Object ShuntValue { get; set; }
    }
}
