/*
 * Holds the navigation state for viewing a data file: the file, facility, page, record type,
 * requested and parent rows, version and sort choice. SortIndex starts at 1, and all other members
 * keep their type defaults.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DataFileContext
    {
        public DataFileContext()
        {
            // default values         
            SortIndex = 1;
        }

        public string DatFileName { get; set; }

        public string DatFilePath { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public int Page { get; set; }

        public ViewRecordType ViewRecordType { get; set; }

        public Guid? RequestedRow { get; set; }

        public Guid? ParentRow { get; set; }

        public int Version { get; set; }

        public int SortIndex { get; set; }
        
        public string[] Sorts { get; set; }
    }
}
