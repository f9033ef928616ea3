/*
 * Controller contract for loading pick lists from a path, with a callback that resolves filter
 * property names to MetaPropertyKeyTokens. It also derives the pick list file's name and path from
 * the data file path.
 */
using Ixrorio.DataViewer.Screens.Strategies;
using System;
using System.Collections.Generic;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface IPickListLoadController
    {
        IEnumerable<PickListData> Load(string filePath, Func<string, Ixrorio.Core.Primitives.MetaPropertyKeyToken> resolveFilterProperty);
        string GetPickListFileName(string dataFilePath);
        string GetPickListFilePath(string dataFilePath);
    }
}
