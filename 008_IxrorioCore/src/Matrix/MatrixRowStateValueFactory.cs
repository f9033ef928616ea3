/*
 * Builds row-state value objects from a type name and a boxed value. The generic methods use the
 * requested type's simple Name as the key into a fixed switch, then cast the result to T. Create
 * throws when that lookup or cast fails, while TryCreate reports the failure by returning false.
 */
using System;
using MatrixRowState = Ixrorio.Core.Matrix.MatrixRowState;
using IMatrixRowStateValue = Ixrorio.Core.Matrix.MatrixRowState.IMatrixRowStateValue;

namespace Ixrorio.Core.Matrix
{
    public class MatrixRowStateValueFactory : IMatrixRowStateValueFactory
    {
        public T Create<T>(object value) where T : class
        {
            T result;
            if (TryCreate(value, out result))
                return result;

            // The message shows the rejected value and the simple name of the requested type.
            throw new IxrorioException(string.Format("The value {0} could not be " +
                                                 "converted to {1}. Consider regenerating " +
                                                 "MatrixRowStateValueFactory if a new " +
                                                 "IMatrixRowStateValue implementation has been created.", value, typeof(T).Name));
        }

        public bool TryCreate<T>(object value, out T rowStateValue) where T : class
        {
            // T is constrained to class, so this starts as null and stays null on any failure.
            rowStateValue = default(T);

            IMatrixRowStateValue result;
            // Only the simple type name is matched, without its namespace. If the object built for
            // that name is not a T, the as-cast yields null and the method returns false.
            if (TryCreate(typeof(T).Name, value, out result))
                rowStateValue = result as T;

            return rowStateValue != null;
        }

        public bool TryCreate(string typename, object value, out IMatrixRowStateValue rowStateValue)
        {
            rowStateValue = null;

            // A name with no case leaves the result null, so the method returns false. Each case
            // unboxes value with an explicit cast. A value of another boxed type, or null for the
            // Int32 and Boolean cases, throws instead of returning false.
            switch (typename)
            {
                case "MoveGridSource":
                    rowStateValue = new MatrixRowState.MoveGridSource((Primitives.MoveSource) value);
                    break;
                case "MoveGridFailureSource":
                    rowStateValue = new MatrixRowState.MoveGridFailureSource((Primitives.DataModMoveRequestFailureCode) value);
                    break;
                case "RowNumber":
                    rowStateValue = new MatrixRowState.RowNumber((Int32) value);
                    break;
                case "IsSelected":
                    rowStateValue = new MatrixRowState.IsSelected((Boolean) value);
                    break;
                case "IsReadOnly":
                    rowStateValue = new MatrixRowState.IsReadOnly((Boolean) value);
                    break;
                case "IsNew":
                    rowStateValue = new MatrixRowState.IsNew((Boolean) value);
                    break;
                case "IsInfoMissing":
                    rowStateValue = new MatrixRowState.IsInfoMissing((Boolean) value);
                    break;
                case "IsLocked":
                    rowStateValue = new MatrixRowState.IsLocked((Boolean) value);
                    break;
                case "PropertyCustomizationRowState":
                    // This case ignores value entirely.
                    rowStateValue = new MatrixRowState.PropertyCustomizationRowState();
                    break;
            }

            return rowStateValue != null;
        }
    }
}
