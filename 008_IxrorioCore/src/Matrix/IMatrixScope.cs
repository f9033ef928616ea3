/*
 * Declares the context handed to an expression evaluated against a matrix. It exposes the current
 * Id, Property and RowKey. It reads or writes raw and normal values, rows and row state, either
 * for the current position or for an explicit IdPair or MatrixRowKey.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixScope : IGridRowExpressionScope, IPropertyTemplateContextExpressionScope
    {
        IdPair Id { get; }

        MatrixProperty Property { get; }

        MatrixRowKey RowKey { get; }

        /// <summary>
        /// Raw accessors come in pairs: one form takes only the property, the other adds an
        /// explicit IdPair.
        /// </summary>
        void SetRawValue(MatrixProperty pk, object value);

        void SetRawValue(IdPair id, MatrixProperty pk, object value);

        object GetRawValue(MatrixProperty pk);

        object GetRawValue(IdPair id, MatrixProperty pk);

        void TriggerPropertyChangedOnRows(IdPair id, MatrixProperty mp);

        object GetValue(MatrixProperty pk);

        object GetValue(IdPair id, MatrixProperty pk);

        object GetValue(MatrixRowKey rowKey, MatrixProperty pk);

        /// <summary>
        /// Only this SetValue overload accepts onCancel; the row-key form takes just a completion
        /// callback.
        /// </summary>
        void SetValue(MatrixProperty pk, object value,
                      System.Action callback = null,
                      System.Action onCancel = null);

        void SetValue(MatrixRowKey rowKey, MatrixProperty pk,
                      object value,
                      System.Action callback = null);

        IEnumerable<IMatrixRow> GetRows();

        T GetRowState<T>() where T : class;

        void SetRowState<T>(T value) where T : class;

        IMatrixRow GetRow(MatrixRowKey matrixRowKey);

    }
}
