/*
 * Bit flags for theme outputs. Grid is 0, so it means no flag is set, and HasFlag(Grid) is true
 * for every value.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    [Flags]
    public enum ThemeOutput
    {
        Grid = 0x0,
        Columnar = 0x1,
        Summary = 0x2,
        Graph = 0x4,
        FieldComputer = 0x8,
        Form = 0x10,
        ReportForm = 0x20,
        User = 0x40,
        Workflow = 0x80,
        MetaPromptThemes = 0x100,
        ReportLayout = 0x200
    }
}
