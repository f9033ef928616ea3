// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class Worksheet
    {
        internal Worksheet(int index, string name)
        {
            Index = index;
            Name = name;
        }

        /// <summary>Zero-based position of the sheet in its workbook.</summary>
        public int Index { get; }

        internal string Name { get; }

        public Cells Cells { get; } = new Cells();
    }

    public class WorksheetCollection
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public Worksheet this[int index] => _sheets[index];

        internal IEnumerable<Worksheet> All => _sheets;

        internal Worksheet Add(string name)
        {
            var sheet = new Worksheet(_sheets.Count, name);
            _sheets.Add(sheet);
            return sheet;
        }
    }
}
