/*
 * Lets the user pick one .dat file from a data folder reached through IDatFileService and copy it,
 * with its .vls, .hdr and .hist siblings, into a temp tree before opening it. OnInitialize creates
 * FileList and fills it through RetrieveFileListCommand from a listing file. LoadCommand maps each
 * source to a temp destination, clears stale copies, writes a "source,destination" list file and
 * asks the service to receive the files. It then loads the header, warns if none loaded, reads the
 * content and closes with true, leaving Content and FileDisplayName for the caller.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.MVVM.Eventing;
using Caliburn.Micro;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.FieldComputer;
using Ixrorio.Core;
using Ixrorio.DataViewer.BootStrapping;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace Ixrorio.DataViewer.Screens.Viewer.Import
{
    public class SelectDatFileViewModel : AutoScreen
    {
        /// <summary>
        /// Used in OnInitialize to set CanLoadCommand once change notification for FileList is
        /// raised.
        /// </summary>
        private readonly            PropertyObserver<SelectDatFileViewModel>          _propertyObserver;
        private readonly IApplicationDataFolderResolver   _applicationDataFolderResolver;
        private readonly IDatFileVerification             _datFileVerification;
        private readonly IDatFileService                  _datFileService;
        private readonly IDatFileParser                   _datFileParser;
        private readonly IHeaderFileLoader                _headerFileLoader;
        private readonly IPickListDictionaryBuilder       _pickListDictionaryBuilder;
        private readonly IDatSortItemsLoader              _datSortItemsLoader;
        private readonly IDatFileOpenController           _datFileOpenController;

        public SelectDatFileViewModel(IApplicationDataFolderResolver applicationDataFolderResolver,
            IDatFileVerification datFileVerification,
            IDatFileService datFileService,
            IDatFileParser datFileParser,
            IHeaderFileLoader headerFileLoader,
            IPickListDictionaryBuilder pickListDictionaryBuilder, 
            IDatSortItemsLoader datSortItemsLoader,
            IMessageBoxManager messageBoxManager,
            IWindowManager windowManager,
            ILocalizedStrings localizedStrings,
            IDatFileOpenController datFileOpenController)
        {
            _applicationDataFolderResolver = applicationDataFolderResolver;
            _datFileVerification = datFileVerification;
            _datFileService = datFileService;
            _datFileParser = datFileParser;
            _headerFileLoader = headerFileLoader;
            _pickListDictionaryBuilder = pickListDictionaryBuilder;
            _datSortItemsLoader = datSortItemsLoader;
            _datFileOpenController = datFileOpenController;
            _propertyObserver = new PropertyObserver<SelectDatFileViewModel>(this);
            MessageBoxManager = messageBoxManager;
            WindowManager = windowManager;
            LocalizedStrings = localizedStrings;
        }

        /// <summary>
        /// The observer is wired before RetrieveFileListCommand runs, so at the latest the
        /// NotifyOfPropertyChange for FileList at the end of a successful listing turns on
        /// CanLoadCommand; a failed listing returns before that notification.
        /// </summary>
        public void OnInitialize()
        {
            base.OnInitialize();

            _propertyObserver
                .OnChangeOf(x => x.FileList)
                .Do(x => CanLoadCommand = true);


            DisplayName = LocalizedStrings["select_file"];
            FileList = new BindableCollection<DatFile>();
            RetrieveFileListCommand();
        }

        public ILocalizedStrings LocalizedStrings { get; private set; }
        public IMessageBoxManager MessageBoxManager { get; private set; }
        public IWindowManager WindowManager { get; private set; }

        public BindableCollection<DatFile>   FileList           { get; set; }
        public DatFileContent                Content            { get; private set; }
        public string                        FileDisplayName    { get; private set; }

        public virtual bool CanCancelCommand
        {
            get { return true; }
        }

        /// <summary>
        /// Closes with a null result, which callers can tell apart from the true passed by a
        /// successful LoadCommand.
        /// </summary>
        public void CancelCommand()
        {
            TryClose(null);
        }

        public virtual bool CanLoadCommand { get; set; }

        public void LoadCommand()
        {
            // SelectedFiles is already filtered on IsSelected, so this takes the first selected
            // entry in list order when several are ticked.
            var selectedFile = SelectedFiles.FirstOrDefault(f => f.IsSelected);

            if (selectedFile == null)
            {
                MessageBoxManager.ShowError("Select a file!");
                return;
            }

            var retrieveFileResult            = new RetrieveFileResult();

            var detFilePath                   = selectedFile.Path;
            var destinationPath               = SystemPath.GetTempPath();
            // Every path, siblings included, is mapped as a DatFile: the data-folder prefix is cut
            // off and the rest appended to the temp path, so "<data folder>Sub\a.dat" lands at
            // temp path + "Sub\a.dat". A path under neither folder throws IxrorioException before
            // any file is touched.
            var destinationDatFile            = BuildDestinationFile(destinationPath, selectedFile.Path, RetrieveFileType.DatFile);

            // Siblings share the directory and base name of the .dat, e.g. "...\Sub\a.dat" gives
            // "...\Sub\a.vls"; directory and name are joined with a literal backslash.
            var vlsFile                       = Path.GetDirectoryName(selectedFile.Path) + @"\" + Path.GetFileNameWithoutExtension(detFilePath) + ".vls";
            var destinationVlsFile            = BuildDestinationFile(destinationPath, vlsFile, RetrieveFileType.DatFile);

            var headerFile                    = Path.GetDirectoryName(selectedFile.Path) + @"\" + Path.GetFileNameWithoutExtension(detFilePath) + ".hdr";
            var destinationHeaderFile         = BuildDestinationFile(destinationPath, headerFile, RetrieveFileType.DatFile);

            var histPath                      = Path.GetDirectoryName(selectedFile.Path) + @"\" + Path.GetFileNameWithoutExtension(detFilePath) + ".hist";
            var destinationHistPath           = BuildDestinationFile(destinationPath, histPath, RetrieveFileType.DatFile);

            // Old copies from an earlier load are removed so that a file that fails to arrive is
            // not read from a previous run.
            if (File.Exists(destinationDatFile))
            {
                File.Delete(destinationDatFile);
            }

            if (File.Exists(destinationVlsFile))
            {
                File.Delete(destinationVlsFile);
            }

            if (File.Exists(destinationHeaderFile))
            {
                File.Delete(destinationHeaderFile);
            }

            if (File.Exists(destinationHistPath))
            {
                File.Delete(destinationHistPath);
            }

            var dir = Path.GetDirectoryName(destinationDatFile);

            // PathsAreSame compares the parent of destinationPath with the .dat's target
            // directory; when they differ, the target directory is emptied of files and recreated,
            // which also removes the siblings' old copies there.
            if (!PathsAreSame(destinationPath, dir))
            {
                EnsureDestinationDirectoryExists(dir);
            }

            // The list file is written first and its path then passed to the receive call, one
            // "source,destination" line per file in the order dat, vls, hdr, hist.
            var fileCopyDataPath = Path.Combine(_applicationDataFolderResolver.GetIxrorioApplicationDataPath(), "temp", "tmp_CE_Files_tmp_043.txt");

            var sb = new StringBuilder();
            sb.AppendLine("{0},{1}".FormatWith(detFilePath, destinationDatFile));
            sb.AppendLine("{0},{1}".FormatWith(vlsFile, destinationVlsFile));
            sb.AppendLine("{0},{1}".FormatWith(headerFile, destinationHeaderFile));
            sb.AppendLine("{0},{1}".FormatWith(histPath, destinationHistPath));

            _datFileService.WriteFile(fileCopyDataPath, sb.ToString());

            ProcessFileResult r = _datFileService.ReceiveFilesInListFromAllegro(fileCopyDataPath);

            // Errors is accepted like Ok, so loading goes on after a partly failed transfer; any
            // other code ends with the failure message below.
            if(r.ReturnCode == ProcessFileResultCode.Ok || r.ReturnCode == ProcessFileResultCode.Errors)
            {
                selectedFile.DestinationPath = destinationDatFile;
                retrieveFileResult = new RetrieveFileResult(new[] { selectedFile });
            }

            if (!retrieveFileResult.ResultOk)
            {
                MessageBoxManager.ShowError("Failed to retrieve file!");
                return;
            }

            HeaderFileContent headerFileContent = null;
            // A HeaderFileMissingException only leaves headerFileContent null; the finally block
            // then shows the warning when no header loaded, and it also runs, with null content,
            // before any other exception from Load propagates.
            try
            {
                headerFileContent = _headerFileLoader.Load(selectedFile.DestinationPath);
            }
            catch (HeaderFileMissingException hfme)
            {
                headerFileContent = null;
            }
            finally
            {
                // Display error only when no debugger is attached
                if (!Debugger.IsAttached)
                {
                    if ((headerFileContent == null || !headerFileContent.IsLoaded))
                    {
                        
                        MessageBoxManager.ShowWarning(
                            LocalizedStrings["warn_on_missing_header_file"].FormatWith(_headerFileLoader.GetHeaderFileName(selectedFile.DestinationPath)),
                            MessageBoxButton.OK);
                    }
                }
            }


            // Content is read whether or not the header loaded; the warning only informs the user.
            Content = _datFileOpenController.GetDatFileContent(selectedFile.DestinationPath);

            FileDisplayName     = selectedFile.DisplayName;

            // A true result marks the dialog as successful; Content and FileDisplayName are set
            // before this so they are ready when the caller resumes.
            TryClose(true);
        }

        /// <summary>
        /// Only the DatFile type mirrors the sub-path; any other type keeps just the file name. The
        /// Qx prefix is tested first, so its length wins when a path matches both. Parts are joined
        /// without adding a separator.
        /// </summary>
        private static string BuildDestinationFile(string tempPath, string filePath, RetrieveFileType fileType)
        {
            if(fileType == RetrieveFileType.DatFile)
            {
                var usesQxPsDataFolder = UsesQxPsDataFolder(filePath);
                var usesMxPsDataFolder = UsesMxPsDataFolder(filePath);

                if(!usesQxPsDataFolder && !usesMxPsDataFolder)
                {
                    throw new IxrorioException("Unexpected file path " + filePath);
                }

                var relFilePath = usesQxPsDataFolder ? filePath.Substring(AllegroConstants.AllegroQxPsDataFolder.Length) : filePath.Substring(AllegroConstants.AllegroPsDataFolder.Length);

                return tempPath + relFilePath;
            }

            return tempPath + SystemPath.GetFileName(filePath);
        }

        private static bool UsesMxPsDataFolder(string file)
        {
            return file.StartsWith(AllegroConstants.AllegroPsDataFolder, StringComparison.InvariantCultureIgnoreCase);
        }

        private static bool UsesQxPsDataFolder(string file)
        {
            return file.StartsWith(AllegroConstants.AllegroQxPsDataFolder, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Compares the parent directory of tempPath, ignoring case: with tempPath "C:\T\",
        /// Path.GetDirectoryName gives "C:\T", which matches a file placed directly under the temp
        /// root, while "C:\T\Sub" does not.
        /// </summary>
        private static bool PathsAreSame(string tempPath, string destinationDirectory)
        {

            var parentPath = Path.GetDirectoryName(tempPath);

            return string.Compare(parentPath,
                destinationDirectory,
                StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Deletes the directory's files and then the directory before recreating it, so it ends up
        /// empty; Directory.Delete without recursion throws IOException if subdirectories remain.
        /// </summary>
        private static void EnsureDestinationDirectoryExists(string directoryName)
        {
            if (Directory.Exists(directoryName))
            {
                foreach (var file in Directory.EnumerateFiles(directoryName))
                {
                    File.Delete(file);
                }

                Directory.Delete(directoryName);
            }

            Directory.CreateDirectory(directoryName);
        }

        private IEnumerable<DatFile> SelectedFiles
        {
            get { return FileList.Where(f => f.IsSelected).ToArray(); }
        }

        /// <summary>
        /// Always true in this class, which makes RetrieveFileListCommand list the PS folder; the
        /// .svy branch is reached only through an override.
        /// </summary>
        public virtual bool IsFacilityData
        {
            get { return true; }
        }

        public virtual bool HasError { get; protected set; }

        private void RetrieveFileListCommand()
        {
            var allegroDataFolder = string.Empty;

            FileList.Clear();

            // The listing call is given this local file path; the file is then checked for and
            // read back, one entry per string.
            var fileToReceiveFilesFile = _datFileService.AllegroTempFileListFile();

            ProcessFileResult result;

            if (IsFacilityData)
            {
                allegroDataFolder = DatFileService.AllegroPsDataFolder;
                result = _datFileService.ListFilesOnAllegro("{0}".FormatWith(allegroDataFolder), fileToReceiveFilesFile);
            }
            else
            {
                allegroDataFolder = DatFileService.AllegroCiDataFolder;
                result = _datFileService.ListFilesOnAllegro("{0}*.svy".FormatWith(allegroDataFolder), fileToReceiveFilesFile);
            }

            if (result.ReturnCode != ProcessFileResultCode.Ok && result.ReturnCode != ProcessFileResultCode.Errors)
            {
                HasError = true;
                return;
            }

            if (!SystemFile.Exists(fileToReceiveFilesFile))
            {
                MessageBoxManager.ShowError(
                    LocalizedStrings["field_computer_unable_to_locate_file"].FormatWith(fileToReceiveFilesFile));
                HasError = true;
                return;
            }

            var files = _datFileService.Read(fileToReceiveFilesFile).ToArray();

            var datFiles = files.Where(f => f.EndsWith(".dat", StringComparison.InvariantCultureIgnoreCase)).ToArray();

            // Only the first .dat is checked, and case-sensitively unlike UsesQxPsDataFolder; when
            // it starts with the Qx folder, that prefix is stripped from display names instead.
            if (datFiles.Any() && datFiles[0].StartsWith(AllegroConstants.AllegroQxPsDataFolder))
            {
                allegroDataFolder = AllegroConstants.AllegroQxPsDataFolder;
            }

            // Entries are sorted by full path and shown with the folder removed, e.g.
            // "<folder>Sub\a.dat" displays as "Sub\a.dat"; Replace removes every occurrence, not
            // only the prefix.
            FileList.AddRange(from f in datFiles.OrderBy(f => f)
                              select new DatFile { DisplayName = f.Replace(allegroDataFolder, ""), Path = f });

            HasError = false;

            NotifyOfPropertyChange(() => FileList);
        }

        private class RetrieveFileResult
        {
            public RetrieveFileResult()
            {
                ResultOk = false;
            }

            public RetrieveFileResult(IEnumerable<DatFile> files)
            {
                ResultOk = true;
                Files = files;
            }

            public bool                ResultOk { get; private set; }
            public IEnumerable<DatFile>      Files    { get; private set; }
        }
    }
}
