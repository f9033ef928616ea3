using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// Masks over OutputClassType values; a screen output whose class lies wholly inside
    /// ViewAndPrintable gets no graph filter.
    /// </summary>
    [Flags]
    public enum OutputClassTypeMask
    {
        ViewAndPrintable = (int)OutputClassType.ReportOutputClasses
    }
}
