/*
 * Flag values for form item control kinds. Property is 0, so a mask test cannot detect it and it
 * must be compared by equality.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    [Flags]
    public enum DynaFormItemControlType
    {
        Property = 0,
        PageBreak = 1,
        Picture = 2,
        Label = 4,
        Border = 8,
        Tabs = 16,
        Grid = 32,
        Form = 64,
    }
}
