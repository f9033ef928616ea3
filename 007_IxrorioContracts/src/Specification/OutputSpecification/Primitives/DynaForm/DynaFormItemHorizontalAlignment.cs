/*
 * Horizontal alignment of a form item; Left is the zero default.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    [Flags]
    public enum DynaFormItemHorizontalAlignment
    {
        Left = 0,
        Right = 1,
        Center = 2,
    }
}
