/*
 * Reads and writes a DataTable as an XML document whose root "Records" holds one "Record" element
 * per row, with one child element per column named after that column.
 */
using Meldemex.Core.Extensions;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace Ixrorio.Core.Excel
{
    public class XmlFileService : IXmlFileService
    {
        public bool SupportsFormat(FileFormat format)
        {
            return format == FileFormat.XML;
        }

        public DataTable Read(string filePath)
        {
            var dt = new DataTable();
            // A missing root, or one with any other name, gives an empty table.
            var records = XDocument.Load(filePath).Element("Records");
            if (records == null) return dt;
            foreach (var record in records.Elements("Record"))
            {
                var columns = record.Elements().Select(x => x.Name.ToString()).ToArray();
                // Columns are added as string columns when they first appear, so records may
                // differ in their fields. Rows added before a column existed hold DBNull in it.
                EnsureColumnsExist(dt, columns);
                var newRow = dt.NewRow();
                foreach (var column in columns)
                {
                    var element = record.Element(column);
                    newRow[column] = element?.Value;
                }

                dt.Rows.Add(newRow);
            }

            return dt;
        }

        private static void EnsureColumnsExist(DataTable table, System.Collections.Generic.IEnumerable<string> columns)
        {
            foreach (var column in columns)
                if (!table.Columns.Contains(column))
                    table.Columns.Add(column);
        }

        public void Write(string filePath, DataTable content)
        {
            var element = new XElement("Records");
            foreach (DataRow row in content.Rows)
            {
                var rowElement = new XElement("Record");
                // Every column is written for every row, in table column order, with the column
                // name as the element name, so column names must be valid XML names.
                foreach (DataColumn col in content.Columns) rowElement.Add(new XElement(col.ColumnName, row[col]));
                element.Add(rowElement);
            }

            filePath.EnsureFolderExists();
            var xDocument = new XDocument(element);
            xDocument.Save(filePath);
        }
    }
}
