namespace Ixrorio.Metadata.Reports {
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Collections.Generic;

    using Meldemex.Core.Enumeration;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Localization;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
    using Ixrorio.Contracts.Specification.Reports;

    using Ixrorio.Core;
    using Ixrorio.Core.Excel;
    using Ixrorio.Core.Primitives;

    /// <summary>
    /// The report runner interaction used when running as a service.
    /// </summary>
    public class ReportRunnerInteractionAsService : IReportRunnerInteraction {
        /// <summary>
        /// The _excel file service.
        /// </summary>
        private readonly IExcelFileService _excelFileService;

        private readonly IXmlFileService _xmlFileService;

        private readonly ILocalizedStrings _localizedStrings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportRunnerInteractionAsService"/> class.
        /// </summary>
        /// <param name="excelFileService">
        /// The excel file service.
        /// </param>
        public ReportRunnerInteractionAsService(IExcelFileService excelFileService, IXmlFileService xmlFileService, ILocalizedStrings localizedStrings) {
            this._excelFileService = excelFileService;
            this._xmlFileService = xmlFileService;
            this._localizedStrings = localizedStrings;
        }

        /// <summary>
        /// The export.
        /// </summary>
        /// <param name="dataTable">
        /// The data table.
        /// </param>
        /// <param name="exportFilePath">
        /// The export file path.
        /// </param>
        /// <exception cref="IxrorioException">
        /// </exception>
        public void ExportToFile(DataTable dataTable, string exportFilePath) {
            // An empty table returns before the path is checked, so a null path with no rows
            // writes nothing and raises no error.
            if (dataTable.Rows.Count == 0) {
                return;
            }
            if (exportFilePath == null) {
                throw new IxrorioException("Export file path is not defined");
            }
            // Only formats whose transfer method includes the DataTable flag are candidates; the
            // bitwise test lets a format carry other flags as well.
            var formats = Enumeration<FileFormat, int>.GetAll().Where(x => { return ((x.TransferMethod & TransferMethod.DataTable) == TransferMethod.DataTable); }).ToArray();
            try {
                // Extensions are stored in wildcard form, so ".xlsx" is compared as "*.xlsx"; the
                // match is exact and case-sensitive, so "*.XLSX" finds no format.
                var extension = "*{0}".FormatWith(new FileInfo(exportFilePath).Extension);
                // With no matching extension the format is null, and both services are still asked
                // whether they support it.
                var format = formats.FirstOrDefault(i => i.FilenameExtensions.Any(x => x == extension));
                // The spreadsheet service is asked first, so a format both services support is
                // always written as a spreadsheet.
                if(_excelFileService.SupportsFormat(format)) 
                    this._excelFileService.Write(exportFilePath, format, dataTable, null);
                else if (_xmlFileService.SupportsFormat(format)) {
                    this._xmlFileService.Write(exportFilePath, dataTable);
                }
                else throw new Exception("The file extension is not supported. {0}".FormatWith(extension));

            } catch (Exception ex) {
                // Every failure, including the unsupported-extension case, is rethrown as a
                // IxrorioException carrying only the message; the original exception and its
                // stack trace are not kept.
                var msg = ex.Message;
                // An IOException gets a localized hint appended after a blank line, asking the
                // user to close the file and try again.
                if (ex is IOException) msg += Environment.NewLine + Environment.NewLine + this._localizedStrings["close_file_try_again"];
                throw new IxrorioException(msg);
            }
        }

        /// <summary>
        /// Running unattended, no one can answer the prompt, so the report always goes on with the
        /// summations that remain.
        /// </summary>
        public bool ContinueWithMissingSummaryFilter(
            IEnumerable<SummaryLayoutSummation> excludedSummations,
            IEnumerable<SummaryLayoutSummation> includedSummations) {

            // console always continues
            return true;
        }

        public void NotifyAllSummationsExcluded(
            IEnumerable<SummaryLayoutSummation> excludedSummations,
            IEnumerable<SummaryLayoutSummation> includedSummations) {
            // console always continues
        }

        /// <summary>
        /// With no one to ask, an empty result does not stop the run.
        /// </summary>
        public bool ContinueWithNoDataFound() {
            return true;
        }

        /// <summary>
        /// This mode is the key the interaction factory uses to pick this implementation.
        /// </summary>
        public ReportRunnerMode GetReportRunnerMode() {
            return ReportRunnerMode.Service;
        }

        /// <summary>
        /// No graph message is shown when running as a service.
        /// </summary>
        public void NoGraphDataMessage() {
        }

        public void NoGraphAfterLocationIdRemovedMessage() {
        }
    }
}
