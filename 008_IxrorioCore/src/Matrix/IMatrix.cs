/*
 * Declares the matrix contract. Values are read and written per row, addressed by an IdPair or a
 * MatrixRowKey together with a MatrixProperty. The normal Get and Set carry cache and listener
 * flags, and Set also takes optional callbacks. The Raw variants take no flags or callbacks. Rows
 * can be created, listed, fetched and removed.
 */
using System.Collections.Generic;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrix
    {
        object Get(IdPair id,
                   MatrixProperty mp,
                   bool suppressCacheReads = false);

        object Get(MatrixRowKey rowKey,
                   MatrixProperty mp,
                   bool suppressCacheReads = false);

        /// <summary>
        /// Evaluates a caller-supplied expression against an IMatrixScope for the given row, rather
        /// than naming a configured property.
        /// </summary>
        object Get(MatrixRowKey rowKey, System.Func<IMatrixScope, object> adHocExpr);

        object GetRaw(IdPair id, MatrixProperty mp);

        /// <summary>
        /// Callers may pass callback and onCancel delegates; both default to null when omitted.
        /// </summary>
        void Set(IdPair id,
                 MatrixProperty mp,
                 object value,
                 bool suppressEventsListeners = false,
                 System.Action callback = null,
                 System.Action onCancel = null);

        void Set(MatrixRowKey rowKey,
                 MatrixProperty mp,
                 object value,
                 bool suppressEventsListeners = false,
                 System.Action callback = null,
                 System.Action onCancel = null);

        /// <summary>
        /// Differs from the previous overload only by the extra suppressCacheReads flag placed
        /// before the two delegates.
        /// </summary>
        void Set(MatrixRowKey rowKey,
                 MatrixProperty mp,
                 object value,
                 bool suppressEventsListeners = false,
                 bool suppressCacheReads = false,
                 System.Action callback = null,
                 System.Action onCancel = null);

        void SetRaw(IdPair id, MatrixProperty mp, object value);

        void SetRawWithBypassedTypeConversion(IdPair id, MatrixProperty mp, object value);

        void TriggerPropertyChangedOnRows(IdPair id, MatrixProperty mp);

        IMatrixRow CreateRow(MatrixRowKey rowKey, bool isSuppressingCacheReads = false);

        IEnumerable<IMatrixRow> GetRows();

        IMatrixRow GetRow(MatrixRowKey rowKey);

        void RemoveRow(MatrixRowKey rowKey);

        IMatrixPropertyConfiguration GetMatrixPropertyConfiguration();

        bool IsMutatingState { get; }

        void HandleCrossMatrixRowPostCommitEdit(CrossMatrixRelay relay);

        void HandleCrossMatrixRequest(CrossMatrixRelayRequest relayRequest, ref List<object> list);

        /// <summary>
        /// Takes a key and an addFunc that maps that key to a TValue, the same type the method
        /// returns.
        /// </summary>
        TValue GetOrAddCacheValue<TKey, TValue>(TKey key, System.Func<TKey, TValue> addFunc);
    }
}
