/*
 * Grid state shared with the viewer: the columns and their factory, the filtered and unfiltered
 * rows, the current row, column widths, the left locked column and a requested row id. It raises
 * property change notifications, and it offers per-row reset and dirty checks, readings validation
 * and filtering.
 */
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IGridCollaborator : INotifyPropertyChanged
    {
        bool HasFilteredMatrixRowData { get; }
        MatrixProperty[] MatrixGridColumns { get; }
        IDataViewerColumnCreatorFactory MatrixColumnFactory { get; }
        DataViewerBindableCollection<MatrixDynamicRow> MatrixRows { get; }
        /// <summary>
        /// Kept next to MatrixRows so that a filter can always be computed from the full set of
        /// rows.
        /// </summary>
        DataViewerBindableCollection<MatrixDynamicRow> UnfilteredMatrixRows { get; }
        MetaPropertyKey[] MatrixRowGridColumns(MatrixDynamicRow row);
        MatrixDynamicRow CurrentMatrixGridRow { get; set; }
        Dictionary<string, double> ColumnWidthSource { get; set; }
        MatrixProperty LeftLockedColumn { get; set; }
        /// <summary>
        /// Nullable, so null means no row is requested.
        /// </summary>
        Guid? RequestedRowId { get; set; }
        LineDescriptor[] GetLineDescriptors();
        void ResetRow(Guid rowId);
        bool IsRowDirty(Guid rowId);
        void ValidateReadings();
        /// <summary>
        /// The filter function receives two row sequences and returns the rows to show.
        /// dependentRowsToInclude defaults to null when it is omitted.
        /// </summary>
        void ApplyMatrixRowFilter(Func<IEnumerable<MatrixDynamicRow>, IEnumerable<MatrixDynamicRow>, IEnumerable<MatrixDynamicRow>> rowFilterFunction, IEnumerable<MatrixDynamicRow> dependentRowsToInclude = default(IEnumerable<MatrixDynamicRow>));
    }
}
