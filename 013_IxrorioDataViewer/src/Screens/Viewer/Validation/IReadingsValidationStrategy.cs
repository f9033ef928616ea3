/*
 * A readings validation step. ValidationOrder is an int that lets callers sequence several
 * strategies, and each strategy validates the rows against the columns, the descriptors and a
 * version number.
 */
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer.Validation
{
    public interface IReadingsValidationStrategy
    {
        int ValidationOrder { get; }
        void ValidateReadings(MatrixDynamicRow[] matrixDynamicRows, MetaPropertyKey[] columns, IColumnDescriptorModel[] columnDescriptors, int version);
    }
}
