/*
 * Loads the pick lists for a data file. It chooses the strategy that handles the pick list
 * extension and passes it the sibling pick list path. The caller's property resolver goes with the
 * path, and the strategy uses it for dynamic filter keys.
 */
using System.Collections.Generic;
using System.IO;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Strategies;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    using System;

    public class PickListLoadController : IPickListLoadController
    {
        private readonly IStrategyChooser<IPickListLoadingStrategy> _strategyChooser;

        public PickListLoadController(IStrategyChooser<IPickListLoadingStrategy> strategyChooser)
        {
            _strategyChooser = strategyChooser;
        }

        public IEnumerable<PickListData> Load(string dataFilePath, Func<string, MetaPropertyKeyToken> resolveFilterProperty)
        {
            // The strategy is chosen by the constant extension, not by the data file's own name.
            // An empty data path yields a null pick list path, for which the .dat strategy throws
            // its missing file exception.
            return _strategyChooser
                .Choose(x => x.CanHandle(DataViewerConstants.PickListFileExt))
                .Load(GetPickListFilePath(dataFilePath), resolveFilterProperty);
        }

        public string GetPickListFilePath(string datFilePath)
        {
            if (string.IsNullOrEmpty(datFilePath)) return null;

            var newFileName = GetPickListFileName(datFilePath);

            return Path.Combine(Path.GetDirectoryName(datFilePath), newFileName);
        }

        public string GetPickListFileName(string dataFilePath)
        {
            return Path.GetFileNameWithoutExtension(dataFilePath) + GetPickListFileExtension();
        }

        public string GetPickListFileExtension()
        {
            return ".{0}".FormatWith(DataViewerConstants.PickListFileExt.ToUpper());
        }
    }
}
