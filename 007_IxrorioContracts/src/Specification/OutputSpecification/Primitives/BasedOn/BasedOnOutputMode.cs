/*
 * Bit-flag output destinations; the zero member is implied whenever no other flag is set.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn
{
    [Flags]
    public enum BasedOnOutputMode
    {
        SendToAllegro = 0x0,
        SendToDisk = 0x1,
        SendToSurveyManager = 0x2,
        SendToMobile = 0x4
    }
}
