/*
 * Contract that saves a data file's frames, header, pick lists and sorts under a file name, and
 * reports success as a bool.
 */
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.PickLists;
using Ixrorio.Contracts.DataViewer;
using System.Collections.Generic;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface IDatFileSaveController
    {
        bool Save(string fileName, FieldComputerFrame[] frames,
                   HeaderFileContent header, IDictionary<string, PickListDefinition> pickLists,
                   string[] sorts);
    }
}
