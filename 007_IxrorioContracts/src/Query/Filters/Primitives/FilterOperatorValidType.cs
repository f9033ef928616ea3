/*
 * Bit flags for the value types a filter operator accepts. All (0x7f) is the union of all seven
 * single flags, and no member is named for 0.
 */
using System;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    [Flags]
    public enum FilterOperatorValidType
    {
        Character = 0x1,
        Numeric = 0x2,
        Logical = 0x4,
        Memo = 0x8,
        DateTime = 0x10,
        UniqueIdentifier = 0x20,
        MultiOrOtherSelectPickList = 0x40,
        All = 0x7f
    }
}
