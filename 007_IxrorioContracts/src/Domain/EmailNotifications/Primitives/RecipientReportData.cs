/*
 * Bundles a report name, its matrix rows, the matrix report specification, the IntelligentKeys
 * MetaPropertyKey array and the email report mode.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class RecipientReportData
    {
        public string ReportName { get; set; }
        public IMatrixRow[] MatrixRows { get; set; }
        public MatrixReportSpecification Specification { get; set; }
        public MetaPropertyKey[] IntelligentKeys { get; set; }
        public EmailReportMode EmailReportMode { get; set; }
    }
}
