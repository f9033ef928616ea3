/*
 * Vertical alignment of a form item; Center is the zero default.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    [Flags]
    public enum DynaFormItemVerticalAlignment
    {
        Center = 0,
        Top = 1,
        Bottom = 2,
    }
}
