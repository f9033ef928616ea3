/*
 * Bit flags naming aggregations for a user-defined derivation, so several can be combined; for
 * example, Sum | Average = 0x1 | 0x8 = 0x9. NotSet (0) means none are chosen.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    [Flags]
    public enum UserDefinedDerivationAggregations
    {
        NotSet = 0x0,
        Sum = 0x1,
        Minimum = 0x2,
        Maximum = 0x4,
        Average = 0x8,
        Count = 0x10,
        LatestValue = 0x20,
        EffectiveValue = 0x40,
        DateOfEffectiveValue = 0x80,
        PreviousValue = 0x100
    }
}
