/*
 * Builds three bracketed database names from one base name.
 */
using Meldemex.Core.Container.Scanning;
using System;

namespace Ixrorio.Core.Security
{
    [ExcludeFromScan]
    public class DatabaseModel
    {
        public DatabaseModel(string ixrorioDb)
        {
            // The name is trimmed before bracketing, so " Main " gives [Main], [Main_Images] and
            // [Main_Export]; a null name throws at Trim.
            IxrorioDb = "[" + ixrorioDb.Trim() + "]";
            IxrorioImagesDb = "[" + ixrorioDb.Trim() + "_Images]";
            IxrorioExportDb = "[" + ixrorioDb.Trim() + "_Export]";
        }

        public string IxrorioDb { get; }
        public string IxrorioImagesDb { get; }
        public string IxrorioExportDb { get; }
    }

}
