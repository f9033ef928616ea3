/*
 * Holds one entry per matrix property definition, found by parent, property and trait. Each entry
 * reads, writes, removes and caches values per IdPair. Initialize builds each entry by composing
 * closures over a private dictionary store with the definition's output, inherited and input
 * expressions. Reads go through a per-entry cache unless caching is suppressed. Every write
 * expires that id's cache entry, and ordinary writes also raise MatrixPropertyChanged unless the
 * caller suppresses it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Meldemex.Core;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Helpers;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    /// <summary>
    /// A high-performant method for storing and retrieving values for MatrixPropertyDefinitions.
    /// </summary>
    /// <remarks>
    /// It was built to handle the massive amount of raw, derived, and calculated values for large matrix
    /// structures more efficiently than the previous approach which used MatrixRow.Items[key].  It utilizes
    /// a factory method to build Expression-based getters and setters for getting and setting values for all
    /// possible MatrixPropertyDefinitions, supporting InputExpression, OutputExpression, and
    /// InheritedOutputExpression.  It also supports nested MatrixPropertyDefinition inheritance, and caching for
    /// those properties that are affected by any of that traits inherited MatrixPropertyDefinitions.
    /// </remarks>
    [ExcludeFromScan]
    public class MatrixValueIndex : IMatrixValueIndex
    {
        /// <summary>
        /// Keyed by a MatrixProperty's Parent, Property and Trait, in that order.
        /// </summary>
        private readonly ThreeDimHashtable<string, string, string, IdValueIndex> _values = new ThreeDimHashtable<string, string, string, IdValueIndex>(true);
        
        /// <summary>
        /// Counts open SuppressCaching scopes. The pushed values are never read; only Count
        /// matters.
        /// </summary>
        private readonly ConcurrentStack<bool> _byPassCacheRead = new ConcurrentStack<bool>();

        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check.
        /// </summary>
        public event EventHandler<MatrixPropertyChangedEventArgs> MatrixPropertyChanged = (sender, e) => { };

        public class IdValueIndex
        {
            private readonly MatrixValueIndex _matrixValueIndex;
            private readonly MatrixProperty _matrixProperty;
            private readonly Func<IdPair, IMatrixScope, object> _expressionGet;
            private readonly Action<IdPair, IMatrixScope, object, Action> _expressionSet;
            private readonly Action<IdPair> _expressionRemove;
            private readonly Func<IdPair, object> _expressionGetRaw;
            private readonly Action<IdPair, object> _expressionSetRaw;
            public Type PropertyType { get; private set; }
            private readonly Cache<IdPair, object> _cache = new Cache<IdPair, object>();

            public IdValueIndex(MatrixValueIndex matrixValueIndex, MatrixProperty matrixProperty, Type propertyType, Func<IdPair, IMatrixScope, object> expressionGet, Action<IdPair, IMatrixScope, object, Action> expressionSet, Action<IdPair> expressionRemove, Func<IdPair, object> expressionGetRaw=null, Action<IdPair, object> expressionSetRaw = null)
            {
                PropertyType = propertyType;
                _matrixValueIndex = matrixValueIndex;
                _matrixProperty = matrixProperty;
                _expressionGet = expressionGet;
                _expressionSet = expressionSet;
                _expressionRemove = expressionRemove;
                _expressionGetRaw = expressionGetRaw;
                _expressionSetRaw = expressionSetRaw;
            }

            public bool CanGetRaw { get { return _expressionGetRaw != null; } }

            public bool CanSetRaw { get { return _expressionSetRaw != null; } }

            public object Get(IdPair id, IMatrixScope scope)
            {
                // A fresh cached value is returned only while caching is on. Otherwise the getter
                // is evaluated, and the result is passed to the cache's Update even while caching
                // is suppressed.
                if (_matrixValueIndex.IsCaching && _cache.IsFresh(id)) return _cache.Get(id);

                var value = _expressionGet(id, scope);
                _cache.Update(id, value);

                return value;
            }

            public object GetRaw(IdPair id)
            {
                // Raw accessors exist only for definitions without an OutputExpression.
                if (_expressionGetRaw == null) throw new IxrorioException("No get raw expression defined for property '{0}'.", _matrixProperty);
                
                return _expressionGetRaw(id);
            }

            public void Set(IdPair id, IMatrixScope scope, object value, Action setCompleteCallback, bool suppressEventListeners)
            {   
                // The cache entry is expired before the set expression runs, so any read during or
                // after the write evaluates again.
                _cache.Expire(id);
                _expressionSet(id, scope, value, setCompleteCallback);

                // Suppression skips only the event; the write and the cache expiry still happen.
                if (suppressEventListeners) return;

                TriggerMatrixPropertyChangedInternal(id);
            }
            
            /// <summary>
            /// A raw write expires the cache but never raises MatrixPropertyChanged.
            /// </summary>
            public void SetRaw(IdPair id, object value)
            {
                if (_expressionSetRaw == null) throw new IxrorioException("No set raw expression defined for property '{0}'.", _matrixProperty);

                _cache.Expire(id);
                
                _expressionSetRaw(id, value);
            }

            public void ExpireCache(IdPair id)
            {
                _cache.Expire(id);
            }

            /// <summary>
            /// Lets callers expire and announce a change without writing a value.
            /// </summary>
            public void TriggerMatrixPropertyChanged(IdPair id)
            {
                _cache.Expire(id);
                TriggerMatrixPropertyChangedInternal(id);
            }

            private void TriggerMatrixPropertyChangedInternal(IdPair id)
            {
                _matrixValueIndex.MatrixPropertyChanged(_matrixValueIndex, new MatrixPropertyChangedEventArgs(_matrixProperty, id));
            }

            /// <summary>
            /// Clears this id's cache entry. The stored raw value is also removed, but only for
            /// entries created with a remove action, which are those without an OutputExpression.
            /// </summary>
            public void Remove(IdPair id)
            {
                _cache.Remove(id);

                if (_expressionRemove != null) _expressionRemove(id);
            }
        }

        /// <summary>
        /// Caching is on only while no SuppressCaching scope is open.
        /// </summary>
        internal bool IsCaching { get { return _byPassCacheRead.Count == 0; } }

        public IDisposable SuppressCaching()
        {
            bool result;
            _byPassCacheRead.Push(true);
            // Disposing the returned object pops one marker, so nested scopes re-enable caching
            // only after the outermost one is disposed.
            return new DisposableActionInvoker(() => _byPassCacheRead.TryPop(out result));
        }

        /// <summary>
        /// Dictionary-backed store for one property's raw values. Reading an id that was never set
        /// returns null rather than throwing.
        /// </summary>
        class PropertyState
        {
            private readonly string _debugName;
            private readonly Guid _internalId = Guid.NewGuid();
            private readonly Dictionary<IdPair, object> _values = new Dictionary<IdPair, object>();

            public PropertyState(string debugName)
            {
                _debugName = debugName;
            }

            public object this[IdPair id]
            {
                get
                {
                    object value;
                    return !_values.TryGetValue(id, out value)
                        ? null
                        : value;
                }
                set { _values[id] = value; }
            }

            public override string ToString()
            {
                // Appends a per-instance Guid, so two states with the same debug name print
                // differently.
                return _debugName + _internalId;
            }

            public void Remove(IdPair id)
            {
                _values.Remove(id);
            }
        }
        
        public class MatrixPropertyChangedEventArgs : EventArgs
        {
            public MatrixProperty MatrixProperty { get; private set; }
            public IdPair Id { get; private set; }

            public MatrixPropertyChangedEventArgs(MatrixProperty matrixProperty, IdPair id)
            {
                MatrixProperty = matrixProperty;
                Id = id;
            }
        }

        public MatrixValueIndex(IEnumerable<MatrixPropertyDefinition> definitions)
        {
            Initialize(definitions);
        }

        public bool TryGetValue(MatrixProperty key, out IdValueIndex value)
        {
            return _values.TryGet(key.Parent, key.Property, key.Trait, out value);
        }

        public IdValueIndex this[MatrixProperty key]
        {
            get { return _values[key.Parent, key.Property, key.Trait]; }
        }

        public void RemoveParentValues(string parent, IdPair id)
        {
            // Walks every property under the parent, and every trait under each, and removes the
            // id from each entry.
            var props = _values.GetSecondLevelKeys(parent);

            foreach (var prop in props)
            {
                RemovePropertyValues(parent, prop, id);
            }
        }

        private void RemovePropertyValues(string parent, string property, IdPair id)
        {
            var traits = _values.GetThirdLevelKeys(parent, property);

            foreach (var trait in traits)
            {
                var entity = _values[parent, property, trait];
                entity.Remove(id);
            }
        }

        private void Initialize(IEnumerable<MatrixPropertyDefinition> definitions)
        {
            foreach (var definition in definitions)
            {
                var mp = definition.MatrixProperty;

                // Each definition gets its own PropertyState, shared by the get, set and remove
                // closures below. A later definition with the same parent, property and trait
                // replaces the earlier entry.
                var propertyState = new PropertyState(mp.ToString());
                Func<IdPair, object> getRawValueFunc = id => propertyState[id];
                Action<IdPair, object> setRawValueAction = (id, value) => propertyState[id] = value;
                Action<IdPair> removeRawValueFunc = id => propertyState.Remove(id);

                var get = InitializeGetExpression(definition, getRawValueFunc);
                var set = InitializeSetExpression(definition, setRawValueAction);

                // Only expose 'raw' get/set if it's appropriate.
                var exposeRawOperations = definition.OutputExpression == null;
                Action<IdPair> remove = exposeRawOperations ? removeRawValueFunc : null;
                Func<IdPair, object> getRaw = exposeRawOperations ? getRawValueFunc : null;
                Action<IdPair, object> setRaw = exposeRawOperations ? setRawValueAction : null;

                _values[mp.Parent, mp.Property, mp.Trait] = new IdValueIndex(this, mp, definition.PropertyType, get, set, remove, getRaw, setRaw);
            }
        }

        private static Func<IdPair, IMatrixScope, object> InitializeGetExpression
        (
            MatrixPropertyDefinition definition,
            Func<IdPair, object> getRawValueFunc
        )
        {
            // The base getter reads the raw store when there is no OutputExpression. Otherwise it
            // evaluates OutputExpression against the scope and ignores the id.
            Func<IdPair, IMatrixScope, object> expr = definition.OutputExpression == null
                        ? (Func<IdPair, IMatrixScope, object>)((id, scope) => getRawValueFunc(id))
                        : (id, scope) => definition.OutputExpression(scope);

            var outputAndInheritedOutputExpr = expr;

            if (definition.InheritedOutputExpression != null)
                outputAndInheritedOutputExpr = (id, scope) => expr(id, scope) ?? definition.InheritedOutputExpression(scope);

            // A priority inherited expression is consulted first, and the chain falls back only on
            // null. For example, if priority gives null, output gives null and inherited gives 5,
            // the result is 5.
            return definition.PriorityInheritedOutputExpression == null
                    ? outputAndInheritedOutputExpr
                    : (id, scope) => definition.PriorityInheritedOutputExpression(scope) ?? outputAndInheritedOutputExpr(id, scope);
        }

        private static Action<IdPair, IMatrixScope, object, Action> InitializeSetExpression
        (
            MatrixPropertyDefinition definition,
            Action<IdPair, object> setRawValueAction
        )
        {
            // Without an InputExpression, the value is stored raw and then the callback is invoked
            // directly, so the callback must not be null. An InputExpression instead receives the
            // callback and decides when to call it.
            return definition.InputExpression == null
                        ? (Action<IdPair, IMatrixScope, object, Action>)((id, scope, value, callback) =>
                        {
                            setRawValueAction(id, value);
                            callback();
                        })
                        : ((id, scope, value, setCompleteCallback) => definition.InputExpression(scope, value, setCompleteCallback));

        }

    }
}
