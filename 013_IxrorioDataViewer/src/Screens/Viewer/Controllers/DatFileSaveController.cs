/*
 * Asks the user for an output path and writes the viewer's frames, header, pick lists and sorts as
 * one serialized file. Save only runs the dialog and queues two sequential tasks. The first
 * converts pick list definitions to their data form, serializes, writes and returns a
 * WriteFileResult. The second is flagged to run on the UI thread and shows an error if the write
 * failed. Save returns true once the work is queued, not once the file is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Ixrorio.Core;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.IO;
using Ixrorio.Core.PickLists;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;
using Ixrorio.Core.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Meldemex.Core.Extensions;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Localization;
using Meldemex.Core.Serialization;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using XceedDataGrid = Xceed.Wpf.DataGrid;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public class DatFileSaveController : IDatFileSaveController, IDoAsyncTasks
    {
        /// <summary>
        /// Holds the status returned when the save tasks are queued. This object is passed to the
        /// async task processor, and IsBusy and BusyContent are exposed beside it.
        /// </summary>
        public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }

        public IMessageBoxManager MessageBoxManager { get; }
        public IFileSystemProvider FileSystem { get; }
        public ILocalizedStrings LocalizedStrings { get; }
        public IAsyncTaskProcessor AsyncTaskProcessor { get; }
        public INewtonsoftObjectSerializer ObjectSerializer { get; }

        public virtual bool IsBusy { get; set; }
        public virtual string BusyContent { get; set; }

        public DatFileSaveController(IMessageBoxManager messageBoxManager
            , IFileSystemProvider fileSystem
            , ILocalizedStrings localizedStrings
            , IAsyncTaskProcessor asyncTaskProcessor
            , INewtonsoftObjectSerializer objectSerializer)
        {
            MessageBoxManager = messageBoxManager;
            FileSystem = fileSystem;
            LocalizedStrings = localizedStrings;
            AsyncTaskProcessor = asyncTaskProcessor;
            ObjectSerializer = objectSerializer;
        }

        public bool Save(string fileName, FieldComputerFrame[] frames, HeaderFileContent header, IDictionary<string, PickListDefinition> pickLists, string[] sorts)
        {
            // Only the bare name is kept to seed the dialog, so 'C:\data\run.dat' becomes 'run'.
            fileName = Path.GetFileNameWithoutExtension(fileName);

            IEnumerable<DatFileFormat> filterFileFormat = DatFileFormat.GetOutputFormats();
            // Materialized once, so First can be read twice below without enumerating the formats
            // again.
            IList<DatFileFormat> datFileFormats = filterFileFormat as IList<DatFileFormat> ?? filterFileFormat.ToList();
            var filter = DatFileFormat.GetOpenFileDialogFilter(datFileFormats.ToArray());

            // The first output format supplies the defaults. Its first pattern, lower-cased with
            // '*' removed, is appended to the name, so the name 'run' and the pattern '*.DAT' give
            // 'run.dat'.
            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = datFileFormats.First().FilenameExtensions.First(),
                Filter = filter,
                Title = LocalizedStrings["save_file"],
                FileName =
                    "{0}{1}".FormatWith(fileName, datFileFormats.First().FilenameExtensions.First().ToLower().Replace("*", ""))
            };

            // Cancelling the dialog or leaving the name empty queues nothing and returns false.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != string.Empty)
            {
                // The lambda captures the dialog's path and the caller's arrays and dictionary, so
                // their contents are read when the task runs, not when Save returns.
                AsyncTaskStatus = AsyncTaskProcessor.DoAsyncSequential(this, t =>
                t.Task(
                    "Saving File...",
                    () => SaveFileData(saveFileDialog.FileName, frames, header, pickLists, sorts)
                    )
               .Task(
                    "Saving File Complete...",
                    (Action<WriteFileResult>)SaveFileDataComplete,
                    executeOnUiThread: true
                    ),
                NullAction.DoNothing,
                LocalizedStrings["Exporting"]
                    );
                return true;
            }

            return false;
        }

        private WriteFileResult SaveFileData(string pathAndfileName,
            FieldComputerFrame[] frames,
            HeaderFileContent header,
            IDictionary<string, PickListDefinition> pickLists,
            string[] sorts,
            Encoding fileEncoding = null)
        {
            // Pick list definitions are converted to their data form under the same keys before
            // serialization.
            var datFileData = new DataViewerFile
            {
                Sha1Hash = "ABCDEF",
                Frames = frames,
                Header = header,
                PickListCollection = new PickListCollection(pickLists.ToDictionary(x => x.Key, x => ToPickListDefinitionData(x.Value))),
                Sorts = sorts
            };

            var datFileContents = ObjectSerializer.Serialize(typeof(DataViewerFile), datFileData);

            // The only call, from Save, passes no encoding, so the field computer output encoding
            // applies; it is the same encoding used to read .hist files.
            if (fileEncoding == null)
            {
                fileEncoding = Constants.FieldComputerOutputFileEncoding;
            }

            // Known file errors become localized messages that name the path, and any other
            // exception passes its own message. DirectoryNotFoundException and
            // PathTooLongException derive from IOException, so they must be caught before it.
            // Errors are returned rather than thrown, so the UI-thread step can report them.
            try
            {
                // Passing false overwrites an existing file instead of appending to it.
                using (var sw = new StreamWriter(pathAndfileName, false, fileEncoding))
                {
                    sw.WriteLine(datFileContents);
                }
            }
            catch (UnauthorizedAccessException)
            {
                return new WriteFileResult(LocalizedStrings["unauthorized_access_exception"].FormatWith(pathAndfileName));
            }
            catch (DirectoryNotFoundException)
            {
                return new WriteFileResult(LocalizedStrings["directory_not_found_eception"].FormatWith(pathAndfileName));
            }
            catch (PathTooLongException)
            {
                return new WriteFileResult(LocalizedStrings["path_too_long_exception"].FormatWith(pathAndfileName));
            }
            catch (IOException)
            {
                return new WriteFileResult(LocalizedStrings["io_exception"].FormatWith(pathAndfileName));
            }
            catch (SecurityException)
            {
                return new WriteFileResult(LocalizedStrings["security_exception"].FormatWith(pathAndfileName));
            }
            catch (Exception exception)
            {
                return new WriteFileResult(exception.Message);
            }

            return WriteFileResult.Successful;
        }

        private static PickListDefinitionData ToPickListDefinitionData(PickListDefinition data)
        {
            // Several fields are fixed rather than copied: not built on focus, description sort
            // order, no other-width and a single column. The 'other' item is left out of Items.
            var pickListDefinition = new PickListDefinitionData
            {
                ReadStyle = data.ReadStyle.ToString(),
                EditStyle = data.EditStyle.ToString(),
                AllowMultiSelect = data.AllowMultiSelect,
                IsBuildOnFocus = false,
                AllowOther = data.AllowOther,
                SortOrder = PickListSortOrder.Description.ToString(),
                Items = data.GetPickListItemsExcludingOther().Select(ToPickListItemData).ToArray(),
                MultiSelectOtherWidth = null,
                IsMultiColumn = false,
                IsDynamicPickList = data.IsDynamicPickList,
                DynamicPickListParent = data.DynamicPickListParent == null
                                            ? null : data.DynamicPickListParent.ToString()
            };
            return pickListDefinition;
        }
        private static PickListItemData ToPickListItemData(PickListItem item)
        {
            // The stored filter text is deserialized back into FilterData. A null filter or
            // deprecation date stays null.
            return new PickListItemData
            {
                Key = item.Key,
                Display = item.Display,
                DeprecationDate = item.DeprecationDate?.ToString(),
                FilterData = item.FilterData == null
                             ? null : new ObjectSerializer().Deserialize<FilterData>(item.FilterData)
            };
        }

        private void SaveFileDataComplete(WriteFileResult result)
        {
            // Success shows nothing, and any other status shows the result's error message.
            if (result.Status == WriteFileStatus.Successful)
            {
                return;
            }

            MessageBoxManager.ShowError(result.ErrorMessage);
        }
    }
}
