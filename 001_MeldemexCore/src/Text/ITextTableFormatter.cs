/*
 * Formats a list into a text table: Init takes the items, after which the header, the rows or the
 * whole table can be produced.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Text
{
    public interface ITextTableFormatter<T>
    {
        void Init(IEnumerable<T> list);
        String FormatHeader();
        IEnumerable<String> FormatRows();
        String FormatTable();
        IEnumerable<String> GetHeaderList();
        String GetRowFormatter();
    }
}
