// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Aspose.Cells
{
    /// <summary>
    /// A workbook held in memory. xlsx files are read and written through ClosedXML; CSV is read and
    /// written here as comma-separated text.
    /// </summary>
    public class Workbook
    {
        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook()
        {
            Worksheets.Add("Sheet1");
        }

        public Workbook(string file, LoadOptions loadOptions)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Load(stream, loadOptions);
        }

        /// <summary>
        /// A seekable stream is read from its start, so the same stream can be loaded more than once.
        /// </summary>
        public Workbook(Stream stream, LoadOptions loadOptions)
        {
            Load(stream, loadOptions);
        }

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        /// <summary>
        /// Xlsx writes every sheet; CSV writes the first sheet. A file another process holds open
        /// fails with the IOException of opening it.
        /// </summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (saveFormat == SaveFormat.Xlsx)
                    XlsxFile.Write(stream, Worksheets.All);
                else
                    CsvText.Write(stream, Worksheets[0].Cells);
            }
        }

        private void Load(Stream stream, LoadOptions options)
        {
            if (!stream.CanSeek)
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                stream = copy;
            }

            stream.Position = 0;
            var sheets = options.LoadFormat == LoadFormat.Auto && IsXlsx(stream)
                ? XlsxFile.Read(stream)
                : new[] { new KeyValuePair<string, IEnumerable<KeyValuePair<int, IEnumerable<Cell>>>>("Sheet1", CsvText.Read(stream)) };

            var sheetIndexes = options.LoadDataOptions?.SheetIndexes;
            var handler = options.LightCellsDataHandler;
            foreach (var loaded in sheets)
            {
                var sheet = Worksheets.Add(loaded.Key);
                if (sheetIndexes != null && !sheetIndexes.Contains(sheet.Index))
                    continue;

                if (handler != null)
                    HandOn(handler, sheet, loaded.Value);
                else
                    foreach (var row in loaded.Value)
                        foreach (var cell in row.Value)
                            sheet.Cells.Put(cell);
            }
        }

        private static void HandOn(LightCellsDataHandler handler, Worksheet sheet, IEnumerable<KeyValuePair<int, IEnumerable<Cell>>> rows)
        {
            if (!handler.StartSheet(sheet))
                return;

            foreach (var row in rows)
            {
                if (!handler.StartRow(row.Key) || !handler.ProcessRow(new Row(row.Key)))
                    continue;

                foreach (var cell in row.Value)
                {
                    if (!handler.StartCell(cell.Column))
                        continue;
                    if (!handler.ProcessCell(cell))
                        return;
                }
            }
        }

        /// <summary>Tells an xlsx package (a zip) from text by its first bytes; the position is put back.</summary>
        private static bool IsXlsx(Stream stream)
        {
            var head = new byte[4];
            var read = stream.Read(head, 0, head.Length);
            stream.Position = 0;
            if (read == 4 && head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0)
                throw new NotSupportedException("Legacy binary (.xls) and encrypted workbooks are not read; save the file as .xlsx.");
            return read == 4 && head[0] == 0x50 && head[1] == 0x4B && head[2] == 0x03 && head[3] == 0x04;
        }
    }
}
