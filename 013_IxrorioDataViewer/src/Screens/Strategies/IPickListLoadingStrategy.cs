/*
 * Strategy contract chosen by extension that loads pick lists, resolving filter property names
 * through a callback.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IPickListLoadingStrategy
    {
        bool CanHandle(string fileExtension);
        IEnumerable<PickListData> Load(string filePath, Func<string, MetaPropertyKeyToken> resolveFilterProperty);
    }
}
