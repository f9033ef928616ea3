/*
 * Picture resize modes for a form item; UniformToFill equals Uniform | Fill (1 | 2 = 3).
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    [Flags]
    public enum DynaFormItemPictureResizeMode
    {
        None = 0,
        Uniform = 1,
        Fill = 2,
        UniformToFill = 3
    }
}
