/*
 * Returns a report runner interaction chosen by the given runner mode.
 */
using Ixrorio.Contracts.Specification.Reports;

namespace Ixrorio.Metadata.Reports
{
    public interface IReportRunnerInteractionFactory
    {
        IReportRunnerInteraction GetReportRunnerInteraction(ReportRunnerMode mode);
    }
}
