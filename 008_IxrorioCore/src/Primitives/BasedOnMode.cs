/*
 * Bit-flag modes combined with bitwise or; Route | Schedule gives 0x6, and no member is zero.
 */
using System;

namespace Ixrorio.Core.Primitives
{
    [Flags()]
    public enum BasedOnMode
    {
        SelectedROW = 0x1,
        Route = 0x2,
        Schedule = 0x4,
        Exported = 0x8,
        Selected = 0x10,
        QUERY = 0x20,
        SourceTable = 0x40,
        LargeTextMode = 0x80
    }
}
