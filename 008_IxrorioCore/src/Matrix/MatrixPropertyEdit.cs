/*
 * Describes one pending edit of a matrix property on a scope: the id, the property, the old value
 * and the proposed new value. Value and Cancel are the only settable members.
 */
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public class MatrixPropertyEdit
    {
        public IMatrixScope MatrixScope { get; private set; }
        public IdPair Id { get; private set; }
        public MatrixProperty MatrixProperty { get; private set; }
        public object Value { get; set; }
        public object OldValue { get; private set; }

        /// <summary>
        /// Read from the scope on each access rather than captured, so it always matches
        /// MatrixScope.
        /// </summary>
        public MatrixRowKey RowKey => MatrixScope.RowKey;
        public bool Cancel { get; set; }
        public MatrixPropertyEdit(IMatrixScope matrixScope, IdPair id, MatrixProperty mp, object value, object oldValue) {
            MatrixScope = matrixScope;
            Id = id;
            MatrixProperty = mp;
            Value = value;
            OldValue = oldValue;
        }
    }
}
