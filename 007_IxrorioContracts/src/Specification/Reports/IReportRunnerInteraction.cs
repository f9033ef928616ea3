/*
 * Callbacks a report run uses to export a data table and to ask whether to go on when summary
 * filters are missing or no data is found. It also shows messages when there is no graph data.
 * ReportRunnerMode tells whether a user or a service is driving the run.
 */
using System.Collections.Generic;
using System.Data;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Contracts.Specification.Reports
{
    public interface IReportRunnerInteraction
    {
        void ExportToFile(DataTable dataTable, string exportFilePath);

        bool ContinueWithMissingSummaryFilter(IEnumerable<SummaryLayoutSummation> excludedSummations, IEnumerable<SummaryLayoutSummation> includedSummations);

        void NotifyAllSummationsExcluded(IEnumerable<SummaryLayoutSummation> excludedSummations, IEnumerable<SummaryLayoutSummation> includedSummations);

        bool ContinueWithNoDataFound();

        ReportRunnerMode GetReportRunnerMode();

        void NoGraphDataMessage();

        void NoGraphAfterLocationIdRemovedMessage();
    }

    public enum ReportRunnerMode
    {
        User, Service
    }
}
