/*
 * Finds and loads the header file that sits beside a data file. Load derives the header path by
 * replacing the data file's extension with the upper-cased header extension. It picks the header
 * loading strategy for that extension and tries it. A failed load returns whatever content the
 * strategy left, and throws only when ShouldErrorOnMissingHeaderFile is set.
 */
namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    using System;
    using System.IO;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Helpers;
    using Ixrorio.Contracts.DataViewer;
    using Ixrorio.DataViewer.Screens.Strategies;

    public class HeaderFileLoader : IHeaderFileLoader
    {
        // ReSharper disable once RedundantDefaultMemberInitializer
        private const bool ShouldErrorOnMissingHeaderFileDefaultValue = false;
        private readonly IStrategyChooser<IHeaderFileLoadingStrategy> _headerFileLoadingStrategyChooser;

        /// <summary>
        /// Starts false, taken from the constant in the constructor; setting it makes a missing
        /// header an error.
        /// </summary>
        public bool ShouldErrorOnMissingHeaderFile { get; set; }

        public HeaderFileLoader(IStrategyChooser<IHeaderFileLoadingStrategy> fileLoadingStrategyChooser)
        {
            _headerFileLoadingStrategyChooser = fileLoadingStrategyChooser;
            ShouldErrorOnMissingHeaderFile = ShouldErrorOnMissingHeaderFileDefaultValue;
        }

        public HeaderFileContent Load(string datFilePath)
        {
            // GetHeaderFilePath returns null for an empty path, but Load rejects one up front.
            if (string.IsNullOrEmpty(datFilePath)) { throw new ArgumentNullException("datFilePath"); }

            var headerFilePath = GetHeaderFilePath(datFilePath);
            var headerFileExtension = GetHeaderFileExtension();

            HeaderFileContent headerFileContent;
            var loadingStrategy = _headerFileLoadingStrategyChooser.Choose(x => x.CanHandle(headerFileExtension));

            if (!loadingStrategy.TryLoad(headerFilePath, out headerFileContent))
            {
                if (ShouldErrorOnMissingHeaderFile)
                {
                    throw new HeaderFileMissingException("Header file does not exist: '{0}'", headerFilePath);
                }
            }

            return headerFileContent;
        }

        public string GetHeaderFilePath(string datFilePath)
        {
            if (datFilePath == null || string.IsNullOrEmpty(datFilePath)) { return null; }

            var newFileName = GetHeaderFileName(datFilePath);

            // For 'C:\data\run.dat' this gives 'C:\data\run.' followed by the upper-cased header
            // extension.
            return Path.Combine(Path.GetDirectoryName(datFilePath), newFileName);
        }

        public string GetHeaderFileName(string dataFilePath)
        {
            return Path.GetFileNameWithoutExtension(dataFilePath) + GetHeaderFileExtension();
        }

        public string GetHeaderFileExtension()
        {
            return ".{0}".FormatWith(DataViewerConstants.HeaderFileExt.ToUpper());
        }
    }
}
