/*
 * Bit flags for data entry views. The combined members are unions, for example GridAndMap = 0x1 |
 * 0x4 = 0x5.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    [Flags]
    public enum DataEntryViewState
    {
        Grid = 0x1,
        Form = 0x2,
        Map = 0x4,
        GridAndMap = Grid | Map,
        GridAndForm = Grid | Form,
        FormAndMap = Form | Map,
        MiniGridAndDataEntry = 0x8
    }
}
