// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
namespace Aspose.Cells
{
    /// <summary>The formats Workbook.Save writes: Xlsx through ClosedXML, CSV as comma-separated text.</summary>
    public enum SaveFormat
    {
        CSV,
        Xlsx
    }
}
