/*
 * Bit-flag transfer methods where None is 0; ImportAndExport is 0x03, and DataTable takes the next
 * free bit, 0x20.
 */
using System;

namespace Ixrorio.Core.Primitives
{
    [Flags()]
    public enum TransferMethod
    {
        None = 0,
        Import = 0x01,
        Export = 0x02,
        Bullhorn = 0x04,
        ExternalTableExport = 0x08,
        SurveyManager = 0x10,

        ImportAndExport = Import | Export,
        DataTable = 0x20
    }
}
