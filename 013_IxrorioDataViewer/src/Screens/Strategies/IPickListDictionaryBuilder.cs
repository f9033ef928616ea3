/*
 * Contract that reads a data file's pick lists into a dictionary keyed by name, using its frames.
 * The other two methods derive the pick list file's name and path from the data file path.
 */
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using System.Collections.Generic;
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IPickListDictionaryBuilder
    {
        IDictionary<string, PickListDefinitionData> ReadPickLists(string datFilePath, FieldComputerFrame[] frames);
        string GetPickListFileName(string dataFilePath);
        string GetPickListFilePath(string dataFilePath);
    }
}
