using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Ixrorio.Core.Excel
{
    /// <summary>
    /// A comma separated file whose first record names the columns. Fields may be quoted with
    /// double quotes, a doubled quote standing for one quote, and a quoted field may hold commas
    /// and line breaks. Column names are trimmed.
    /// </summary>
    public class CsvFile : ICsvFile
    {
        private readonly Func<TextReader> _openReader;

        public CsvFile(string path)
            : this(() => new StreamReader(path, Encoding.UTF8, true))
        {
        }

        /// <summary>
        /// The stream is read from its current position, once; it is left open.
        /// </summary>
        public CsvFile(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true);
            Columns = (ReadRecord(reader) ?? new string[0]).Select(c => c.Trim()).ToArray();
            _openReader = () => reader;
        }

        private CsvFile(Func<TextReader> openReader)
        {
            using (var reader = openReader())
                Columns = (ReadRecord(reader) ?? new string[0]).Select(c => c.Trim()).ToArray();
            _openReader = () =>
            {
                var reader = openReader();
                ReadRecord(reader);
                return reader;
            };
        }

        public string[] Columns { get; private set; }

        /// <summary>
        /// The records after the header, each keyed by column name. Missing trailing fields are
        /// empty strings; fields beyond the header are dropped.
        /// </summary>
        public IEnumerable<IDictionary<string, string>> LazyRead()
        {
            using (var reader = _openReader())
            {
                string[] record;
                while ((record = ReadRecord(reader)) != null)
                {
                    var row = new Dictionary<string, string>();
                    for (var i = 0; i < Columns.Length; i++)
                        row[Columns[i]] = i < record.Length ? record[i] : string.Empty;
                    yield return row;
                }
            }
        }

        /// <summary>
        /// Reads one record, or null at the end of the text. A blank line gives one empty field.
        /// </summary>
        private static string[] ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0)
                return null;

            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            int c;
            while ((c = reader.Read()) >= 0)
            {
                var ch = (char)c;
                if (quoted)
                {
                    if (ch != '"')
                        field.Append(ch);
                    else if (reader.Peek() == '"')
                        field.Append((char)reader.Read());
                    else
                        quoted = false;
                }
                else if (ch == '"')
                    quoted = true;
                else if (ch == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n')
                        reader.Read();
                    break;
                }
                else
                    field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
