/*
 * Reads the sort items from the pick list file that sits beside a data file. Load checks that the
 * given path exists and derives the sibling path by swapping the extension for the upper-cased
 * pick list extension. It then reads that file through the file service and returns the entries of
 * the first _SortingList line.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Services;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public class DatSortItemsLoader : IDatSortItemsLoader
    {
        private readonly IDatFileService _datFileService;

        public DatSortItemsLoader(IDatFileService datFileService)
        {
            _datFileService = datFileService;
        }

        public string[] Load(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !SystemFile.Exists(filePath))
            {
                throw new SortItemsFileMissingException("Failed to locate file at '{0}'", filePath);
            }

            // The path actually read is the derived sibling in the same folder: for 'run.xyz' it
            // is 'run.' followed by the upper-cased pick list extension.
            var datFileStructure = _datFileService.Read(GetSortItemsFilePath(filePath));
            if (datFileStructure == null)
            {
                //pick list info is not available
                return null;
            }
            var sorts = new List<string>();

            foreach (var datFileRawData in datFileStructure)
            {
                if (!string.IsNullOrWhiteSpace(datFileRawData) && datFileRawData.StartsWith("_SortingList"))
                {
                    // Empty parts and the marker itself are dropped, so '_SortingList³A³³B' yields
                    // A and B. A file with no matching line gives an empty array.
                    var rawSort = datFileRawData.Split('³').Where(x => !string.IsNullOrEmpty(x) && x != "_SortingList");
                    sorts.AddRange(rawSort);
                    break; // Only care about first sortings list
                }
            }
            return sorts.ToArray();
        }

        private string GetSortItemsFilePath(string datFilePath)
        {
            if (string.IsNullOrEmpty(datFilePath))
            {
                return null;
            }

            var newFileName = GetPickListFileName(datFilePath);

            return Path.Combine(Path.GetDirectoryName(datFilePath), newFileName);
        }

        private static string GetPickListFileName(string dataFilePath)
        {
            return Path.GetFileNameWithoutExtension(dataFilePath) + GetSortItemsFileExtension();
        }

        private static string GetSortItemsFileExtension()
        {
            return "." + DataViewerConstants.PickListFileExt.ToUpper();
        }
    }
}
