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
        All = 0x1E,

        // The media an output is made for. Each has a flag of its own above the theme flags;
        // RootAndDetail selects an output together with its writable detail table.
        Screen = 0x20,
        Print = 0x40,
        Forms = 0x80,
        Exported = 0x100,
        FieldDevice = 0x200,
        Gemini = 0x400,
        Report = 0x800,
        Theme = 0x1000,
        ThemeMailMerge = 0x2000,
        ExcelCompatibleHtml = 0x4000,
        Pdf = 0x8000,
        Output = 0x10000,
        WritableTable = 0x20000,
        TabularSelectionGrid = 0x40000,
        RootAndDetail = Output | WritableTable
    }
}
