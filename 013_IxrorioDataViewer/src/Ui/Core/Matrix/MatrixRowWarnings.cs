/*
 * Warning kinds for matrix rows, one per readings validation strategy.
 */
namespace Ixrorio.DataViewer.Ui.Core.Matrix
{
    public enum MatrixRowWarnings
    {
        RequiredReadingsValidationStrategy,
        MinMaxReadingsValidationStrategy
    }
}
