/*
 * Defines the known import and export file formats as a fixed set of named instances. Each has a
 * numeric value, a display name, the transfer methods it supports and its filename patterns.
 * Static helpers return format subsets for particular screens, build an open-file dialog filter
 * string, and map a file name's extension to a format. The extension switch in FromFileName and
 * the pattern lists are kept separately, so a new format needs both updated.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Enumeration;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;

namespace Ixrorio.Core.Excel
{
    [DataContract]
    public class FileFormat : Enumeration<FileFormat>
    {
        #region Public Static members

        public static readonly FileFormat Excel = new FileFormat(TransferMethod.ImportAndExport | TransferMethod.DataTable, 0, "Excel files(*.xlsx)", "*.xlsx");
        public static readonly FileFormat CSV = new FileFormat(TransferMethod.ImportAndExport | TransferMethod.DataTable, 2, "CSV (Comma delimited) files(*.csv)", "*.csv");
        public static readonly FileFormat XML = new FileFormat(TransferMethod.Import | TransferMethod.DataTable, 3, "XML files(*.xml)", "*.xml");
        public static readonly FileFormat TXT = new FileFormat(TransferMethod.ImportAndExport | TransferMethod.DataTable, 4, "Text files(*.txt)", "*.txt");
        public static readonly FileFormat SDL = new FileFormat(TransferMethod.Import, 5, "SDL files(*.sdl)", "*.sdl");
        /// <summary>
        /// The Bullhorn formats pass no patterns, so their FilenameExtensions is an empty array and
        /// no extension lookup can return them.
        /// </summary>
        public static readonly FileFormat BullhornService = new FileFormat(TransferMethod.Bullhorn, 10, "Bullhorn Service");
        public static readonly FileFormat BullhornFile = new FileFormat(TransferMethod.Bullhorn, 11, "Bullhorn old extract file");
        public static readonly FileFormat FieldComputerFile = new FileFormat(TransferMethod.Import, 13, "Field Computer files(*.dat)", "*.dat");
        /// <summary>
        /// Shares the *.csv pattern with CSV. FromFileName maps csv to CSV, while FileFormatService
        /// returns whichever of the two GetAll yields first.
        /// </summary>
        public static readonly FileFormat FieldComputerSurveyFile = new FileFormat(TransferMethod.Import, 14, "Field Computer Survey files(*.csv)", "*.csv");
        public static readonly FileFormat DataViewerFile = new FileFormat(TransferMethod.Import, 15, "Periodic Survey Viewer files(*.dva)", "*.dva");
        public static readonly FileFormat ThemeFileFormat = new FileFormat(TransferMethod.ImportAndExport, 16, "IXRORIO Theme files(*.thm)", "*.thm");
        public static readonly FileFormat BridgeDefinitionFileFormat = new FileFormat(TransferMethod.Export, 16, "IXRORIO Bridge Definition files(*.bdf)", "*.bdf");
        public static readonly FileFormat CisConcentricFileFormat = new FileFormat(TransferMethod.Import, 17, "CI Survey Manager files(*.cis)", "*.cis");
        public static readonly FileFormat DcvgConcentricFileFormat = new FileFormat(TransferMethod.Import, 18, "DCVG Survey Manager files(*.dcvg)", "*.dcvg");
        public static readonly FileFormat ConcentricSurveyPackageFileFormat = new FileFormat(TransferMethod.Import, 19, "Concentric Survey files(*.zsvy)", "*.zsvy");
        public static readonly FileFormat ConcentricDvaPackageFileFormat = new FileFormat(TransferMethod.Import, 19, "Concentric Survey files(*.zdva)", "*.zdva");
        public static readonly FileFormat CiSurveyFileFormat = new FileFormat(TransferMethod.Import, 20, "CI Survey files(*.svy)", "*.svy");
        /// <summary>
        /// The pattern is built from PsExt, giving *.psx, which keeps it in step with the PsExt
        /// case in FromFileName.
        /// </summary>
        public static readonly FileFormat MobileSurveyPsFile = new FileFormat(TransferMethod.Import, 25, "Mobile Survey PS files(*.psx)", new[] { $"*.{PsExt}" });
        
        #endregion
        
        #region Private static members
        
        /// <summary>
        /// A const is fixed at compile time, so using it in the field above works even though it is
        /// declared later.
        /// </summary>
        private const string PsExt = "psx";

        /// <summary>
        /// params lets callers list any number of patterns, or none. The value and display name go
        /// to the Enumeration base.
        /// </summary>
        private FileFormat(TransferMethod transferMethod, int value, string displayName, params string[] extensions)
            : base(value, displayName)
        {
            TransferMethod = transferMethod;
            FilenameExtensions = extensions;
        }
        #endregion

        #region Public methods

        public static IEnumerable<FileFormat> GetDefineRoutesImportExportFormats()
        {
            return new[] { CSV, Excel };
        }

        public static IEnumerable<FileFormat> GetBridgeImportFormats()
        {
            return new[] { Excel, CSV, TXT };
        }
        
        public static IEnumerable<FileFormat> GetBridgeExportFormats()
        {
            return new[] { Excel, CSV, TXT };
        }

        #endregion

        #region Properties

        public IEnumerable<string> FilenameExtensions { get; private set; }
        public TransferMethod TransferMethod { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Each format becomes "display name|patterns", with its patterns joined by semicolons, and
        /// the entries are joined by pipes. Excel and CSV give "Excel files(*.xlsx)|*.xlsx|CSV
        /// (Comma delimited) files(*.csv)|*.csv".
        /// </summary>
        public static string GetOpenFileDialogFilter(FileFormat[] formats)
        {
            return formats.Select(x => "{0}|{1}".FormatWith(x.DisplayName, x.FilenameExtensions.Join(";")))
                .Join("|");
        }
        
        #endregion

        /// <summary>
        ///     Resolves the file format from the extension of the file name
        /// </summary>
        /// <param name="filename">The name of the file</param>
        public static FileFormat FromFileName(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return null;
            }

            FileFormat format;
            // FileInfo.Extension includes the leading dot, so "Report.XLSX" gives ".XLSX" and then
            // "xlsx". A name with no extension gives an empty string and falls to the default
            // case.
            var extension = new FileInfo(filename).Extension.ToLower().Replace(".","");
            // Formats with no case here, such as ConcentricDvaPackageFileFormat,
            // BridgeDefinitionFileFormat and FieldComputerSurveyFile, are never returned by this
            // method.
            switch (extension)
            {
                case "xlsx":
                    format = Excel;
                    break;
                case "csv":
                    format = CSV;
                    break;
                case "txt":
                    format = TXT;
                    break;
                case "xml":
                    format = XML;
                    break;
                case "sdl":
                    format = SDL;
                    break;
                case "dat":
                    format = FieldComputerFile;
                    break;
                case "dva":
                    format = DataViewerFile;
                    break;
                case "svy":
                    format = CiSurveyFileFormat;
                    break;
                case "thm":
                    format = ThemeFileFormat;
                    break;
                case "cis":
                    format = CisConcentricFileFormat;
                    break;
                case "dcvg":
                    format = DcvgConcentricFileFormat;
                    break;
                case "zsvy":
                    format = ConcentricSurveyPackageFileFormat;
                    break;
                case PsExt:
                    format = MobileSurveyPsFile;
                    break;
                default:
                    // An unknown extension throws rather than returning null; only a null or empty
                    // name yields null.
                    throw new IxrorioException("File format {0} cannot be resolved.".FormatWith(extension));
            }

            return format;
        }
    }
}
