/*
 * Lists three export scopes as values 0 to 2 with display names: all records, data changed since
 * the last export, and data inserted since the last export.
 */
using Meldemex.Core.Enumeration;
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
    [Serializable]
    public class ExportMode : Enumeration<ExportMode>
    {
        public static ExportMode AllRecords = new ExportMode(0, "All Records");
        public static ExportMode DataChangedSinceLastExport = new ExportMode(1, "Data Changed Since Last Export");
        public static ExportMode DataInsertedSinceLastExport = new ExportMode(2, "Data Inserted Since Last Export");

        /// <summary>
        /// Private, so only the three static instances can exist.
        /// </summary>
        private ExportMode(int value, string DisplayName) : base (value, DisplayName)
        { }
    }
}
