/*
 * Supplies the data for a matrix grid: columns, rows, column descriptors and the keys present in a
 * row's frame. Callers fetch the descriptors and then pass them to GetColumnCreatorFactory to
 * build grid columns.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public interface IDataViewerMatrixCoordinator
    {
        MatrixProperty[] GetColumns();
        IDataViewerColumnCreatorFactory GetColumnCreatorFactory(IColumnDescriptorModel[] columnDescriptors);
        IEnumerable<MatrixDynamicRow> GetRows();
        IColumnDescriptorModel[] GetColumnDescriptors();
        MetaPropertyKey[] GetMetaPropertyKeysInFrame(MatrixDynamicRow row);
    }
}
