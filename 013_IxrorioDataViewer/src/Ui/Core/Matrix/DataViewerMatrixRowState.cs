using System;
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Core.Matrix
{
    /// <summary>
    /// The row states of the data viewer's grids: those of MatrixRowState (IsReadOnly, ...) and
    /// the two below. A row holds one state per class name.
    /// </summary>
    public class DataViewerMatrixRowState : MatrixRowState
    {
        /// <summary>
        /// Value: the frame has a modified date (it was surveyed); the flags tell whether its
        /// readings or its maintenance were changed. A missing state converts to false.
        /// </summary>
        public class IsModified : IMatrixRowStateValue
        {
            public IsModified(bool value, bool isReadingsModified, bool isMaintenanceModified)
            {
                Value = value;
                IsReadingsModified = isReadingsModified;
                IsMaintenanceModified = isMaintenanceModified;
            }

            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public bool IsReadingsModified { get; private set; }

            public bool IsMaintenanceModified { get; private set; }

            public static implicit operator bool(IsModified property) => property?.Value ?? false;
        }

        /// <summary>
        /// The facility pipeline id of the row's frame (null when the frame has none); two states
        /// are equal when their ids are.
        /// </summary>
        public class FacilityPipeLineId : IEquatable<FacilityPipeLineId>, IMatrixRowStateValue
        {
            public FacilityPipeLineId(Guid? value)
            {
                Value = value;
            }

            public Guid? Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public bool Equals(FacilityPipeLineId other)
            {
                return (object)other != null && other.Value == Value;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as FacilityPipeLineId);
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public static bool operator ==(FacilityPipeLineId left, FacilityPipeLineId right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(FacilityPipeLineId left, FacilityPipeLineId right)
            {
                return !Equals(left, right);
            }
        }
    }
}
