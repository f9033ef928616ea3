/*
 * Correction for one reading under one compensation; a null on or off correction means no value
 * was given.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class CompensatedReading
    {
        public Guid ReadingId { get; set; }
        public Guid CompensationId { get; set; }
        public double? OnCorrection { get; set; }
        public double? OffCorrection { get; set; }
    }
}
