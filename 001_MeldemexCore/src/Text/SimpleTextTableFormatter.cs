/*
 * Renders a sequence of objects as a plain-text table whose columns are T's public instance
 * properties with a public getter. Init does all the work up front. It reads every property value
 * into rows, sizes each column to its widest value or header name, builds a composite format
 * string, and formats the header, each row and the joined table. The Format methods then return
 * those stored results.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Meldemex.Core.Extensions;

namespace Meldemex.Core.Text
{
    public class SimpleTextTableFormatter<T> : ITextTableFormatter<T>
    {
        private IEnumerable<T> list;
        private string rowformatter;
        private string headerrow;
        private string table;

        /// <summary>
        /// This is the width per column, never less than the property name's length.
        /// </summary>
        private readonly IDictionary<PropertyInfo, int> columnWidths = new Dictionary<PropertyInfo, int>();
        /// <summary>
        /// Raw property values per item, in the same column order as the order list.
        /// </summary>
        private readonly IList<IList<object>> rows = new List<IList<object>>();
        private readonly IList<PropertyInfo> order = new List<PropertyInfo>();
        private readonly IList<MethodInfo> getters = new List<MethodInfo>();
        private IList<string> formattedrows = new List<string>();


        public SimpleTextTableFormatter()
        {
        }

        public SimpleTextTableFormatter(IEnumerable<T> list)
        {
            Init(list);
        }

        /// <summary>
        /// A null list throws when DetermineColumnWidths iterates it. An empty list leaves the row
        /// formatter and header null and makes the table a single newline.
        /// </summary>
        public void Init(IEnumerable<T> list)
        {
            this.list = list;
            columnWidths.Clear();
            rows.Clear();
            order.Clear();
            rowformatter = null;
            headerrow = null;
            formattedrows.Clear();
            table = null;

            // The order matters: widths need the rows, the format string needs the widths, and
            // header and table formatting need the format string.
            DetermineColumnWidths();
            CreateRowFormatter();
            CreateHeaderRow();
            CreateRowTable();
        }

        public string FormatHeader()
        {
            return headerrow;
        }

        public IEnumerable<string> FormatRows()
        {
            return formattedrows;
        }

        public string FormatTable()
        {
            return table;
        }

        public IEnumerable<string> GetHeaderList()
        {
            if (list == null || list.Count() == 0) return null;
            return order.Select(x => x.Name);
        }

        public string GetRowFormatter()
        {
            return rowformatter;
        }

        private void CreateRowFormatter()
        {
            if (list == null || list.Count() == 0)
            {
                return;
            }
            var builder = new StringBuilder(256);
            // For example, properties Id and Name with widths 2 and 5 give "| {0,-2} | {1,-5} | ",
            // left-aligning each value in its padded column.
            builder.Append("| ");
            
            for (var x=0;x < order.Count;x++)
            {
                var prop = order[x];
                builder.Append("{");
                builder.Append(x);
                builder.Append(",-");
                builder.Append(columnWidths[prop]);
                builder.Append("} | ");
            }

            rowformatter = builder.ToString();
        }

        private void CreateHeaderRow()
        {
            if (rowformatter == null) return;
            // Header cells are the property names, formatted with the same pattern so they line up
            // with the data.
            headerrow = String.Format(rowformatter, GetHeaderList().Cast<object>().ToArray());
        }

        private void CreateRowTable()
        {
            var builder = new StringBuilder(rows.Count + 1);
            builder.Append(headerrow);
            builder.Append("\n");
            // Values pass through FormatValue first, so nulls print empty and byte arrays print as
            // hyphen-separated hex pairs.
            formattedrows = rows.Select(r => String.Format(rowformatter, r.Select(FormatValue).ToArray())).ToList();
            foreach (var row in formattedrows)
            {
                builder.Append(row);
                builder.Append("\n");
            }
            table = builder.ToString();
        }

        private void DetermineColumnWidths()
        {
            object[] args = new object[0];
            // Properties are collected in reflection order; those without a public getter, such as
            // set-only ones, are left out.
            typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).ForEach(x =>
                {
                    var getter = x.GetGetMethod();
                    if (getter == null) return;
                    order.Add(x);
                    getters.Add(x.GetGetMethod());
                });

            foreach (var entry in list)
            {
                var row = new List<object>(order.Count);
                foreach (var getter in getters)
                {
                    row.Add(getter.Invoke(entry, args));
                }
                rows.Add(row);
            }

            for (var i = 0; i < order.Count; i++)
            {
                // The width is the longest value text in the column, floored at the header length;
                // DefaultIfEmpty supplies the header length when there are no rows. For example, a
                // Name column holding "ab" and "abcdefgh" gets width 8.
                var columnWidth = rows.Select(r => GetDataLength(r[i], order[i])).DefaultIfEmpty(order[i].Name.Length).Max();
                columnWidths.Add(order[i], columnWidth);
            }
        }

        private int GetDataLength(object value, PropertyInfo p)
        {
            // Widths are measured on the same text FormatValue prints, and a null, which prints
            // empty, takes the header width.
            if (value == null) return p.Name.Length;
            if (value is byte[])
            {
                value = BitConverter.ToString((Byte[])value);
            }
            var length = value.ToString().Length;
            if (length < p.Name.Length)
            {
                return p.Name.Length;
            }
            return length;
        }

        private object FormatValue(object value)
        {
            if (value == null) return String.Empty;
            if (value is byte[])
            {
                return BitConverter.ToString((Byte[])value);
            }
            return value.ToString();
        }
    }
}
