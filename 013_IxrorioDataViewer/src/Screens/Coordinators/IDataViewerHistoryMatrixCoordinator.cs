/*
 * Supplies history data to a matrix grid: its columns, rows, column descriptors, column factory
 * and the keys present in a row's frame. Unlike IDataViewerMatrixCoordinator, its column factory
 * takes no descriptors, and it carries a settable map from column name to width.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public interface IDataViewerHistoryMatrixCoordinator
    {
        MatrixProperty[] GetColumns();
        IDataViewerColumnCreatorFactory GetColumnCreatorFactory();
        IEnumerable<MatrixDynamicRow> GetRows();
        IColumnDescriptorModel[] GetColumnDescriptors();
        MetaPropertyKey[] GetMetaPropertyKeysInFrame(MatrixDynamicRow row);
        Dictionary<string, double> ColumnWidthSource { get; set; }
    }
}
