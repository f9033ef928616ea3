/*
 * Orientation of a form item; Horizontal is the zero default.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    [Flags]
    public enum DynaFormItemOrientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
