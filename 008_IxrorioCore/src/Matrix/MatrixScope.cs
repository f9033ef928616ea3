/*
 * Gives an expression that works on one matrix cell its context: a bound expression scope, a
 * matrix, and the current id, row key and property. Init binds these and sets the initialized
 * flag; DeInit clears them and the flag. Get answers requests for matrix-related types itself and
 * defers every other type to the expression scope. Value reads and writes go to the matrix.
 * Overloads without an explicit id or row key use the bound RowKey.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public class MatrixScope : IMatrixScope
    {
        private IExpressionScope _expressionScope;

        private IMatrix _matrix;

        /// <summary>
        /// Passed to every matrix Set call made through this scope.
        /// </summary>
        private bool _suppressEventsListeners;

        private bool _initialized;

        public void Init(IExpressionScope expressionScope, IMatrix matrix, IdPair id, MatrixRowKey rowKey, MatrixProperty propertyKey, bool suppressEventsListeners)
        {
            // DisplayName is copied from the expression scope here, and DeInit does not reset it.
            DisplayName = expressionScope.DisplayName;
            _expressionScope = expressionScope;
            _matrix = matrix;
            _suppressEventsListeners = suppressEventsListeners;
            Id = id;
            RowKey = rowKey;
            Property = propertyKey;
            _initialized = true;
        }

        public void DeInit()
        {
            _expressionScope = null;
            _matrix = null;
            _suppressEventsListeners = false;
            Id = null;
            RowKey = null;
            Property = null;
            _initialized = false;
        }

        public String DisplayName { get; private set; }

        public T Get<T>()
        {
            return (T) Get(typeof (T));
        }

        public object Get(Type type)
        {
            EnsureInitiailzed();
            // Only Get(Type) checks the initialized flag. A request for IMatrix or IMatrixCache
            // returns the same matrix object. These types are answered locally before the fallback
            // to the expression scope.
            if (type == typeof(IMatrix)) return _matrix;
            else if (type == typeof(IMatrixCache)) return _matrix;
            else if (type == typeof(IMatrixScope)) return this;
            else if (type == typeof(MatrixRowKey)) return RowKey;
            else return _expressionScope.Get(type);
        }

        private void EnsureInitiailzed()
        {
            if (!_initialized) throw new IxrorioException("Not Initialized.");
        }

        public object GetValue(MatrixProperty pk)
        {
            // Reads by property alone do not use the bound Id. They take the id derived from
            // RowKey for the property's parent.
            return _matrix.Get(GetIdFromRowKey(pk), pk, false);
        }

        public object GetValue(IdPair id, MatrixProperty pk)
        {
            return _matrix.Get(id, pk, false);
        }
        
        public object GetValue(MatrixRowKey rowKey, MatrixProperty pk)
        {
            return _matrix.Get(rowKey, pk, false);
        }

        public Object[] GetAll(Type type)
        {
            return _expressionScope.GetAll(type);
        }

        public T[] GetAll<T>()
        {
            return _expressionScope.GetAll<T>();
        }

        public void SetValue(MatrixProperty pk, object value, Action callback = null, Action onCancel = null)
        {
            // Writes by property alone go through the bound RowKey itself. Reads by property alone
            // go through an id derived from it.
            _matrix.Set(RowKey, pk, value, _suppressEventsListeners, callback, onCancel);
        }

        public void SetValue(MatrixRowKey rowKey, MatrixProperty pk, object value, Action callback = null)
        {
            // This overload does not pass an onCancel action to the matrix.
            _matrix.Set(rowKey, pk, value, _suppressEventsListeners, callback);
        }

        private IdPair GetIdFromRowKey(MatrixProperty pk)
        {
            // The raw get and set overloads that take only a property also come through here, so
            // all of them need a bound RowKey.
            if (RowKey == null) throw new IxrorioException("Expected RowKey to be defined.", RowKey);
            // Looks up the row key's owner key for the property's Parent and uses its Id.
            return RowKey.GetOwnerKeyFor(pk.Parent).Id;
        }

        public IEnumerable<IMatrixRow> GetRows()
        {
            return _matrix.GetRows();
        }

        public IdPair Id { get; set; }
        public MatrixRowKey RowKey { get; set; }
        public MatrixProperty Property { get; set; }

        public void SetRawValue(MatrixProperty pk, object value)
        {
            _matrix.SetRaw(GetIdFromRowKey(pk), pk, value);
        }

        public void SetRawValue(IdPair id, MatrixProperty pk, object value)
        {
            _matrix.SetRaw(id, pk, value);
        }
        
        public object GetRawValue(MatrixProperty pk)
        {
            return _matrix.GetRaw(GetIdFromRowKey(pk), pk);
        }

        public object GetRawValue(IdPair id, MatrixProperty pk)
        {
            return _matrix.GetRaw(id, pk);
        }

        public void TriggerPropertyChangedOnRows(IdPair id, MatrixProperty mp)
        {
            _matrix.TriggerPropertyChangedOnRows(id, mp);
        }

        public T GetRowState<T>() where T : class
        {
            // Row state is read from and written to the row found for the bound RowKey.
            return _matrix.GetRow(RowKey).GetRowState<T>();
        }

        public void SetRowState<T>(T value) where T : class
        {
            _matrix.GetRow(RowKey).SetRowState(value);
        }

        public IMatrixRow GetRow(MatrixRowKey matrixRowKey)
        {
            return _matrix.GetRow(matrixRowKey);
        }

        public bool TryGet(Type pluginType, out object instance)
        {
            return _expressionScope.TryGet(pluginType, out instance);
        }

        public bool TryGetAll(Type pluginType, out object[] instances)
        {
            return _expressionScope.TryGetAll(pluginType, out instances);
        }
    }
}
