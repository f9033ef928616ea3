/*
 * Represents one row of a matrix. Property reads and writes through the MatrixProperty indexer are
 * sent to the shared IMatrix together with this row's key. Row-level state, such as wrappers from
 * MatrixRowState, lives in a per-row dictionary keyed by string. Raw access first resolves the
 * owner key for a property's parent, then addresses the matrix by that id. Writes made inside a
 * SuppressEventListenersAndNotifications scope pass a suppression flag to the matrix with each Set
 * call. MatrixRowKeySort carries a row key with one required and four optional sort values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Meldemex.Core.Helpers;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;
using static Ixrorio.Core.Matrix.MatrixRowState;

namespace Ixrorio.Core.Matrix
{
    public class MatrixRow : IMatrixRow
    {
        /// <summary>
        /// A new Guid is drawn per instance, so two row objects built for the same key still have
        /// different RowIds.
        /// </summary>
        private readonly Guid _rowId;
        private readonly MatrixRowKey _rowKey;
        private readonly IMatrix _matrix;
        private readonly IMatrixRowStateValueFactory _rowStateValueFactory;
        /// <summary>
        /// Fixed at construction and passed to every matrix Get and Set made through the property
        /// indexer.
        /// </summary>
        private readonly bool _isSuppressingCacheReads;
        private readonly IDictionary<string, object> _rowState;
        /// <summary>
        /// Each open suppression scope pushes one entry. Suppression holds while any scope is still
        /// open.
        /// </summary>
        private readonly Stack<bool> _suppressEventsListeners = new Stack<bool>();
    

        /// <summary>
        /// The events start with empty handlers, so they can be raised without a null check even
        /// when nobody subscribed.
        /// </summary>
        public event EventHandler<MatrixPropertyChangedEventArgs> MatrixPropertyChanged = (c, e) => { };

        public event EventHandler<MatrixRowNotifyEventArgs> MatrixRowNotify = (c, e) => { };
        public event EventHandler<PropertyChangedEventArgs> MatrixRowStatePropertyChanged = (c, e) => { };


        // Permanently attached to a row in the matrix
        public MatrixRow(MatrixRowKey rowKey, IMatrix matrix, IMatrixRowStateValueFactory rowStateValueFactory, bool isSuppressingCacheReads = false)
        {
            _rowId = Guid.NewGuid();
            _rowKey = rowKey;
            _matrix = matrix;
            _rowStateValueFactory = rowStateValueFactory;
            _isSuppressingCacheReads = isSuppressingCacheReads;
            _rowState = new Dictionary<string, object>();
        }
        
        /// <summary>
        /// True if the underlying matrix has open a transaction that is being mutated and changes the state of the values.
        /// 
        /// Then rows that have ended up being modified needs to be readded to the matrix (the dictionary will on commit of the transaction check
        /// if the references has change and if so update them) 
        /// </summary>
        public bool IsMutatingState => _matrix != null && _matrix.IsMutatingState; 

        /// <summary>
        /// Entries are keyed by the simple type name, so GetRowState&lt;IsSelected&gt;() and
        /// this["IsSelected"] address the same slot.
        /// </summary>
        public T GetRowState<T>() where T : class
        {
            string key = typeof(T).Name;

            _rowState.TryGetValue(key, out object result);

            // Both a missing key and a stored null give null here.
            if (result == null)
                return default(T);

            // When the slot already holds a T, the cached wrapper is returned as is.
            if (result is T typedResult)
                return typedResult;

            // A raw value stored through the string indexer is turned into T once by the factory
            // and cached. For example, a stored 5 read as RowNumber is replaced by the factory's
            // RowNumber. This write does not raise MatrixRowStatePropertyChanged.
            typedResult = _rowStateValueFactory.Create<T>(result);
            _rowState[key] = typedResult;
            return typedResult;
        }

        /// <summary>
        /// Goes through the string indexer, so setting an equal value raises no change event.
        /// </summary>
        public void SetRowState<T>(T value) where T : class
        {
            this[typeof(T).Name] = value;
        }

        /// <summary>
        /// False when the state is absent, so test is called only with a non-null value.
        /// </summary>
        public bool HasRowState<T>(Predicate<T> test) where T : class
        {
            var state = GetRowState<T>();
            return state != null && test(state);
        }

        /// <summary>
        /// Scopes nest; disposing the returned object pops one entry. The flag is read at each
        /// MatrixProperty indexer write, not when a scope opens.
        /// </summary>
        public IDisposable SuppressEventListenersAndNotifications()
        {
            _suppressEventsListeners.Push(true);
            return new DisposableActionInvoker(() => _suppressEventsListeners.Pop());
        }

        public Guid RowId => _rowId;

        public MatrixRowKey RowKey => _rowKey;

        public object this[string rowStateProperty]
        {
            get
            {
                _rowState.TryGetValue(rowStateProperty, out var value);
                // Wrapped state is returned unwrapped, so an IsSelected holding true reads back as
                // a boxed true. PropertyCustomizationRowState unwraps to itself.
                return value is IMatrixRowStateValue wrapper ? wrapper.Value : value;
            }
            set
            {
                // Uses the static object.Equals, so the old value's Equals decides. A stored
                // IsSelected(true) equals a new true and the write is skipped. A stored raw true
                // against a new IsSelected(true) is not equal, so the wrapper replaces it and the
                // event fires.
                if (_rowState.TryGetValue(rowStateProperty, out var oldValue) && Equals(oldValue, value))
                    return;
                _rowState[rowStateProperty] = value;
                MatrixRowStatePropertyChanged(this, new PropertyChangedEventArgs(rowStateProperty));
            }
        }

        /// <summary>
        /// Reads and writes go through the matrix with this row's key. The row only adds its
        /// cache-read flag and, for writes, its current suppression flag.
        /// </summary>
        public object this[MatrixProperty matrixProperty]
        {
            get => _matrix.Get(_rowKey, matrixProperty, IsSupressingCacheReads());
            set => _matrix.Set(_rowKey, matrixProperty, value, IsSuppressingEventsListeners(), IsSupressingCacheReads());
        }

        /// <summary>
        /// Evaluates an expression supplied at call time against this row through the matrix. It is
        /// read-only.
        /// </summary>
        public object this[Func<IMatrixScope, object> adHocExpr]
            => _matrix.Get(_rowKey, adHocExpr);

        /// <summary>
        /// True if the row is to ignore cache reads
        /// </summary>
        /// <returns></returns>
        private bool IsSupressingCacheReads()
        {
            return _isSuppressingCacheReads;
        }

        /// <summary>
        /// True if the row is supressing event notifications 
        /// </summary>
        /// <returns></returns>
        private bool IsSuppressingEventsListeners()
        {
            // Only true is ever pushed, so this amounts to at least one open scope.
            return _suppressEventsListeners.Count > 0 && _suppressEventsListeners.Peek();
        }

        /// <summary>
        /// Unlike the indexer, the raw methods address the matrix by the id of the key that owns
        /// mp.Parent, not by the row key itself.
        /// </summary>
        public object GetRaw(MatrixProperty mp)
        {
            return _matrix.GetRaw(_rowKey.GetOwnerKeyFor(mp.Parent).Id, mp);
        }

        public void SetRaw(MatrixProperty mp, object value)
        {
            _matrix.SetRaw(_rowKey.GetOwnerKeyFor(mp.Parent).Id, mp, value);
        }

        public object GetValue(string parent, string property, string attribute = "Value")
        {
            var mp = new MatrixProperty(parent, property, attribute);
            return _matrix.GetRaw(_rowKey.GetOwnerKeyFor(mp.Parent).Id, mp);
        }

        /// <summary>
        /// Asks the matrix-wide configuration, so the answer is the same for every row of that
        /// matrix.
        /// </summary>
        public bool Has(MatrixProperty matrixProperty)
        {
            return _matrix.GetMatrixPropertyConfiguration().HasMatrixProperty(matrixProperty);
        }

        public bool Has(string parent, string property, string attribute = "Value")
        {
            var mp = new MatrixProperty(parent, property, attribute);
            return Has(mp);
        }

        public void SetRawWithBypassedTypeConversion(MatrixProperty mp, object value)
        {
            _matrix.SetRawWithBypassedTypeConversion(_rowKey.GetOwnerKeyFor(mp.Parent).Id, mp, value);
        }

        /// <summary>
        /// The public trigger goes through the matrix using the owner id. The internal one below
        /// raises this row's own event directly.
        /// </summary>
        public void TriggerMatrixPropertyChanged(MatrixProperty matrixProperty)
        {
            _matrix.TriggerPropertyChangedOnRows(_rowKey.GetOwnerKeyFor(matrixProperty.Parent).Id, matrixProperty);
        }

        internal void TriggerMatrixPropertyChangedInternal(MatrixProperty matrixProperty)
        {
            MatrixPropertyChanged(this, new MatrixPropertyChangedEventArgs(matrixProperty));
        }




        public void TriggerMatrixRowNotify(object notifyMessage)
        {
            MatrixRowNotify(this, new MatrixRowNotifyEventArgs(this, notifyMessage));
        }

        public IEnumerable<MatrixProperty> GetAvailableProperties()
        {
            var matrixProperties = _matrix.GetMatrixPropertyConfiguration().GetMatrixProperties();
            return matrixProperties;
        }
    }

    /// <summary>
    /// Holds a row key with one required sort value and up to four optional ones. Unset values stay
    /// null.
    /// </summary>
    public class MatrixRowKeySort
    {
        public MatrixRowKeySort(MatrixRowKey rowKey, int sort0, int? sort1 = null, int? sort2 = null, int? sort3 = null, int? sort4 = null)
        {
            RowKey = rowKey;
            Sort0 = sort0;
            Sort1 = sort1;
            Sort2 = sort2;
            Sort3 = sort3;
            Sort4 = sort4;
        }
        public MatrixRowKey RowKey { get; private set; }
        public int Sort0 { get; private set; }
        public int? Sort1 { get; private set; }
        public int? Sort2 { get; private set; }
        public int? Sort3 { get; private set; }
        public int? Sort4 { get; private set; }
    }
}
