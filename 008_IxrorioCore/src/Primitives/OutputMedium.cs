using System;

namespace Ixrorio.Core.Primitives
{
    [Flags()]
    public enum OutputMedium
    {
        /// <summary>
        /// All is 0x02 | 0x04 | 0x08 | 0x10 = 0x1E: every theme flag, without None.
        /// </summary>
        None = 0x01,
        AvailableInDataEntryUiThemes = 0x02,
        AvailableInReportThemes = 0x04,
        AvailableInFieldComputerThemes = 0x08,
        AvailableInBridgeThemes = 0x10,
        All = 0x1E
    }
}
