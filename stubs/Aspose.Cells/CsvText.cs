// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Reads and writes comma-separated text for Workbook (ClosedXML has no CSV support).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Aspose.Cells
{
    internal static class CsvText
    {
        /// <summary>
        /// Rows of text cells, zero-based. Fields are comma-separated; a field in double quotes may hold
        /// commas, line breaks and doubled quotes. Empty fields give no cell. The text is UTF-8 (or as
        /// its byte-order mark says); text that is not valid UTF-8 is read in the system's ANSI code page.
        /// </summary>
        internal static IEnumerable<KeyValuePair<int, IEnumerable<Cell>>> Read(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            var reader = new StringReader(Decode(bytes.ToArray()));

            var rowIndex = 0;
            List<string> fields;
            while ((fields = ReadRecord(reader)) != null)
            {
                var cells = new List<Cell>();
                for (var column = 0; column < fields.Count; column++)
                    if (fields[column].Length > 0)
                        cells.Add(new Cell(rowIndex, column, fields[column], null));
                if (cells.Count > 0)
                    yield return new KeyValuePair<int, IEnumerable<Cell>>(rowIndex, cells);
                rowIndex++;
            }
        }

        /// <summary>Rows 0..MaxRow, each with columns 0..MaxColumn, as the cells show their values.</summary>
        internal static void Write(Stream stream, Cells cells)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(true));
            var maxColumn = cells.MaxColumn;
            for (var row = 0; row <= cells.MaxRow; row++)
            {
                for (var column = 0; column <= maxColumn; column++)
                {
                    if (column > 0)
                        writer.Write(',');
                    writer.Write(Quote(cells[row, column].StringValue));
                }

                writer.Write("\r\n");
            }

            writer.Flush();
        }

        private static string Decode(byte[] bytes)
        {
            using (var reader = new StreamReader(new MemoryStream(bytes), new UTF8Encoding(false, true), true))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch (DecoderFallbackException)
                {
                    return Encoding.Default.GetString(bytes);
                }
            }
        }

        private static List<string> ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0)
                return null;

            var fields = new List<string>();
            var field = new StringBuilder();
            var inQuotes = false;
            var wasQuoted = false;
            while (true)
            {
                var c = reader.Read();
                if (c < 0)
                    break;

                if (inQuotes)
                {
                    if (c != '"')
                        field.Append((char)c);
                    else if (reader.Peek() == '"')
                        field.Append((char)reader.Read());
                    else
                        inQuotes = false;
                }
                else if (c == '"' && field.Length == 0 && !wasQuoted)
                {
                    inQuotes = wasQuoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    wasQuoted = false;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && reader.Peek() == '\n')
                        reader.Read();
                    break;
                }
                else
                {
                    field.Append((char)c);
                }
            }

            fields.Add(field.ToString());
            return fields;
        }

        private static string Quote(string text)
        {
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
