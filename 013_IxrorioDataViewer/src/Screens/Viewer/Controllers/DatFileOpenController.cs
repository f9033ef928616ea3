/*
 * Lets the user pick a data file and loads it with the file loading strategy that accepts its
 * name. Open shows the dialog; any exception, including one raised while loading, goes to an error
 * box and null is returned. GetDatFileContent loads the file, then looks for a sibling .hist file
 * through the same strategy chooser. It bundles both results into one content object.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public class DatFileOpenController : IDatFileOpenController
    {
        private readonly IStrategyChooser<IFileLoadingStrategy> _fileLoadingStrategyChooser;
        private ILocalizedStrings LocalizedStrings { get; set; }
        private IMessageBoxManager MessageBoxManager { get; set; }

        public DatFileOpenController(ILocalizedStrings localizedStrings
            , IMessageBoxManager messageBoxManager
            , IStrategyChooser<IFileLoadingStrategy> fileLoadingStrategyChooser)
        {
            _fileLoadingStrategyChooser = fileLoadingStrategyChooser;
            LocalizedStrings = localizedStrings;
            MessageBoxManager = messageBoxManager;
        }

        public DatFileContent Open()
        {
            var filter = DatFileFormat.GetOpenFileDialogFilter(DatFileFormat.GetInputFormats().ToArray());

            var openFileDialog = new OpenFileDialog
            {
                Filter = filter,
                Title = LocalizedStrings["open_file"],
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };

            try
            {
                var result = openFileDialog.ShowDialog();
                // ShowDialog returns a nullable bool, and both false and null count as no
                // selection, which leads to null.
                if (result.GetValueOrDefault())
                {
                    return GetDatFileContent(openFileDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                ShowOpenFileException(exception);
            }
            return null;
        }

        public DatFileContent GetDatFileContent(string fileName)
        {
            // A strategy that returns null makes the whole result null, as the hist strategy does
            // for an absent file.
            var f = _fileLoadingStrategyChooser.Choose(x => x.CanHandle(fileName)).Load(fileName);
            if (f == null)
            {
                return null;// file doesn't exist
            }

            string historyFileName = Path.ChangeExtension(fileName, ".hist");
            // If no strategy accepts the history name, the null-conditional skips Load and History
            // stays null. It is also null when the chosen strategy returns null. For 'run.dat'
            // this looks for 'run.hist'.
            var historyData = _fileLoadingStrategyChooser.Choose(x => x.CanHandle(historyFileName))?.Load(historyFileName);

            return new DatFileContent
            {
                DatFileName = SystemPath.GetFileName(fileName),
                DatFilePath = fileName,
                Frames = f.Frames,
                Header = f.Header,
                PickLists = f.PickListCollection,
                Sorts = f.Sorts,
                History = historyData
            };
        }

        private void ShowOpenFileException(Exception exception)
        {
            // An IOException, such as one for a file held open elsewhere, gets a blank line and a
            // localized hint appended. Other exceptions show their message alone.
            string message = exception is IOException ? "{0}{1}{1}{2}".FormatWith(exception.Message
                , Environment.NewLine
                , LocalizedStrings["close_file_try_again"]) : exception.Message;

            MessageBoxManager.ShowError(message);
        }
    }
}
