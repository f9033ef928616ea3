/*
 * Holds a sub-table's column dictionary and the string table that fills its grid, both set once in
 * the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Meldemex.Core.Collections;

namespace Ixrorio.Core.SubTables
{
    public class SubTableDefinition : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty delegate, so raising the event needs no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public SubTableDefinition(Dictionary<string, string> columns, StringTable gridItemsSource)
        {
            Columns = columns;
            GridItemsSource = gridItemsSource;
        }

        public Dictionary<string, string> Columns { get; private set; }
        public StringTable GridItemsSource { get; private set; }
    }
}
