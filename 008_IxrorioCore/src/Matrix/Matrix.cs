/*
 * Holds a grid of rows, each identified by a MatrixRowKey made of owner keys, and keeps every
 * value per owner id in a value index keyed by MatrixProperty. Rows are registered twice, by full
 * row key and by owner parent plus id, so a change to one owner's value reaches every row sharing
 * that owner. Reads and writes borrow a pooled MatrixScope. A write passes through the edit
 * listener, the value index, any triggers and the after-edit listener, each handing on by
 * callback, and the scope returns to the pool only when that chain completes. On a change, caches
 * of the property and its dependants are expired on all affected rows before any row event fires.
 */
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Ixrorio.Core.Matrix
{
	[ExcludeFromScan]
	public class Matrix : IMatrix
	{
		/// <summary>
		/// Primary row store. GetRow and TriggerMatrixRowChanged use its indexer, so a key never
		/// created, or already removed, makes them throw KeyNotFoundException.
		/// </summary>
		readonly Dictionary<MatrixRowKey, MatrixRow> _rowByRowKey = new Dictionary<MatrixRowKey, MatrixRow>();
		/// <summary>
		/// Reverse index from owner parent name and owner id to the row keys containing that owner,
		/// built with ignoreCase: true. CreateRow fills it and RemoveRow empties it.
		/// </summary>
		readonly TwoDimHashtable<string, IdPair, HashSet<MatrixRowKey>> _rowByOwnerKey = new TwoDimHashtable<string, IdPair, HashSet<MatrixRowKey>>(ignoreCase: true);
		readonly IExpressionScope _expressionScope;
		readonly IMatrixPropertyConfiguration _propertyConfiguration;
		readonly IMatrixValueConverter valueConverter;
		readonly IMatrixRowStateValueFactory rowStateValueFactory;
		/// <summary>
		/// Arbitrary-keyed cache filled only through GetOrAddCacheValue; nothing in this class
		/// removes entries.
		/// </summary>
		readonly ConcurrentDictionary<object, object> _innerCache = new ConcurrentDictionary<object, object>();
		readonly IMatrixOnValueEditListener _editListener;
		readonly IMatrixOnAfterValueEditListener _afterEditListener;
		readonly IMatrixValueIndex _values;
		readonly ObjectPool<MatrixScope> _matrixScopePool;
		/// <summary>
		/// Groups configured properties by "Parent.Property" so all traits of one property can be
		/// expired and notified together; e.g. Order.Price.Value and Order.Price.Format both sit
		/// under "Order.Price".
		/// </summary>
		readonly Dictionary<string, IEnumerable<MatrixProperty>> _traitsByParentAndProp;
		/// <summary>
		/// Triggers listed per watched property; SetValueAndExecuteCallback runs them after a
		/// non-suppressed write.
		/// </summary>
		readonly HashtableList<MatrixProperty, MatrixTrigger> _triggersByProp = new HashtableList<MatrixProperty, MatrixTrigger>();
		/// <summary>
		/// Number of writes started by BeginSetValue that have not yet reached
		/// CompleteValueMutatingScope; changed only with Interlocked.
		/// </summary>
		int _mutatingReferenceCount = 0;

		public Matrix(
			IMatrixPropertyConfiguration propertyConfiguration,
			IMatrixValueConverter valueConverter,
			IMatrixRowStateValueFactory rowStateValueFactory,
			IExpressionScope expressionScope = null,
			IMatrixOnValueEditListener editListener = null,
			IMatrixOnAfterValueEditListener afterEditListener = null,
			IMatrixValueIndex matrixValueIndex = null)
		{
			// Released scopes are DeInit'ed by the pool so a reused scope starts unbound;
			// CreateMatrixScope binds it again.
			_matrixScopePool = new ObjectPool<MatrixScope>(
			   () => new MatrixScope(),
			   ms => ms.DeInit());
			_values = matrixValueIndex ?? new MatrixValueIndex(propertyConfiguration.GetMatrixPropertyDefinitions());
			// This subscription is the only path from a stored value change to row notifications:
			// the index raises the event and the handler fans it out to rows.
			_values.MatrixPropertyChanged += MatrixValueIndexMatrixPropertyChanged;
			_propertyConfiguration = propertyConfiguration;
			this.valueConverter = valueConverter;
			this.rowStateValueFactory = rowStateValueFactory;
			_expressionScope = expressionScope ?? new NullExpressionScope();
			_editListener = editListener ?? new NullMatrixOnValueEditListener();
			_afterEditListener = afterEditListener ?? new NullMatrixOnAfterValueEditListener();
			_traitsByParentAndProp = _propertyConfiguration.GetMatrixProperties()
				.GroupBy(x => x.Parent + "." + x.Property)
				.ToDictionary(x => x.Key, x => x.Select(y => y));

			// A property watched by several triggers keeps all of them under the same key.
			foreach (var trigger in _propertyConfiguration.GetMatrixTriggers())
			{
				_triggersByProp.Add(trigger.WatchProperty, trigger);
			}
		}

		public IMatrixPropertyConfiguration GetMatrixPropertyConfiguration()
		{
			return _propertyConfiguration;
		}

		public bool IsMutatingState
		{
			get
			{
				// Stays true while any write is between start and completion, including one still
				// waiting for a listener to call back.
				return _mutatingReferenceCount != 0;
			}
		}

		/// <summary>
		/// Mirrors an edit committed in another matrix: it ignores relays from itself, runs any
		/// relay action, and copies only "Value" trait edits for properties this matrix defines and
		/// owners it has rows for.
		/// </summary>
		public void HandleCrossMatrixRowPostCommitEdit(CrossMatrixRelay relay)
		{
			if (relay.Matrix == this)
			{
				return;
			}
			if (relay.Action != null)
			{
				relay.Action.Invoke(this);
			}
			var edit = relay.Edit;
			if (edit == null || edit.MatrixProperty.Trait != "Value")
			{
				return;
			}
			MatrixPropertyDefinition mpdef;
			if (!_propertyConfiguration.TryGetMatrixPropertyDefinition(edit.MatrixProperty, out mpdef))
			{
				return;
			}

			var ownerKey = edit.RowKey.GetOwnerKeyFor(edit.MatrixProperty.Parent);
			if (!_rowByOwnerKey.ContainsKeys(ownerKey.Parent, ownerKey.Id))
			{
				return;
			}

			// Properties with an output expression are computed, so they only get a change
			// notification; plain ones first get the raw value copied in, and SetRaw throws if the
			// property cannot hold raw values.
			if (mpdef.OutputExpression == null)
			{
				SetRaw(ownerKey.Id, edit.MatrixProperty, edit.Value);
			}

			TriggerPropertyChangedOnRows(ownerKey.Id, edit.MatrixProperty);
		}

		/// <summary>
		/// Adds the relay function's result for this matrix to the caller's list; a relay from this
		/// same matrix adds nothing.
		/// </summary>
		public void HandleCrossMatrixRequest(CrossMatrixRelayRequest relayRequest, ref List<object> list)
		{
			if (relayRequest.Matrix == this)
			{
				return;
			}
			if (relayRequest.Function != null)
			{
				list.Add(relayRequest.Function.Invoke(this));
			}
		}

		public TValue GetOrAddCacheValue<TKey, TValue>(TKey key, Func<TKey, TValue> addFunc)
		{
			// Entries are stored as object, so if one key was cached earlier with a different
			// value type, the cast back to TValue throws InvalidCastException.
			return (TValue) _innerCache.GetOrAdd(key, k => addFunc((TKey) k));
		}

		public IEnumerable<IMatrixRow> GetRows()
		{
			// Returns a copied array, so callers can create or remove rows while enumerating it.
			return _rowByRowKey.Values.ToArray();
		}

		/// <summary>
		/// Each of the row's owners is expected to be in the owner index, as CreateRow leaves them.
		/// When the last row of an owner goes, that owner's stored values are dropped too; e.g.
		/// with two rows sharing Customer 5, removing the first keeps the values and removing the
		/// second removes them.
		/// </summary>
		public void RemoveRow(MatrixRowKey rowKey)
		{
			_rowByRowKey.Remove(rowKey);
			var ownerKeys = rowKey.OwnerKeys;
			foreach (var ownerKey in ownerKeys)
			{
				var _rowByOwnerKey_PARENT_ID = _rowByOwnerKey[ownerKey.Parent, ownerKey.Id];
				_rowByOwnerKey_PARENT_ID.Remove(rowKey);
				if (_rowByOwnerKey_PARENT_ID.Count == 0)
				{
					_rowByOwnerKey.Remove(ownerKey.Parent, ownerKey.Id);
					_values.RemoveParentValues(ownerKey.Parent, ownerKey.Id);
				}
			}
		}

		public IMatrixRow GetRow(MatrixRowKey rowKey)
		{
			return _rowByRowKey[rowKey];
		}

		public IMatrixRow CreateRow(MatrixRowKey rowKey, bool isSuppressingCacheReads = false)
		{
			var row = new MatrixRow(rowKey, this, rowStateValueFactory, isSuppressingCacheReads);
			// Dictionary.Add throws on a duplicate row key, before any owner registration is done.
			_rowByRowKey.Add(rowKey, row);
			foreach (var ownerKey in rowKey.OwnerKeys)
			{
				HashSet<MatrixRowKey> rows;
				if (!_rowByOwnerKey.TryGet(ownerKey.Parent, ownerKey.Id, out rows))
				{
					rows = new HashSet<MatrixRowKey>();
					_rowByOwnerKey.Add(ownerKey.Parent, ownerKey.Id, rows);
				}
				rows.Add(rowKey);
			}
			return row;
		}

		/// <summary>
		/// Uses the first row key registered for the owner. When several rows share that owner, the
		/// scope gets one of them with no defined choice.
		/// </summary>
		public object Get(IdPair id, MatrixProperty mp, bool suppressCacheReads = false)
		{
			var rowKey = GetMatrixRowKey(id, mp);
			var matrixScope = CreateMatrixScope(mp, id, rowKey, false);
			var result = suppressCacheReads ? ReadNonCachedResult(mp, id, matrixScope) : ReadCachedResult(mp, id, matrixScope);
			// Release happens after the value is read, since the read runs synchronously inside
			// the scope.
			_matrixScopePool.Release(matrixScope);
			return result;
		}

		/// <summary>
		/// Finds the owner id in the given row key for the property's parent; a row key without
		/// that parent throws.
		/// </summary>
		public object Get(MatrixRowKey rowKey, MatrixProperty mp, bool suppressCacheReads = false)
		{
			MatrixOwnerKey ownerKey;
			if (!rowKey.TryGetOwnerKeyFor(mp.Parent, out ownerKey))
			{
				throw new IxrorioException("Unable to obtain the MatrixOwnerKey '" + mp.Parent + "' from the MatrixRowKey. This likely means that the matrix configuration is not complete or not correct.");
			}
			var id = ownerKey.Id;

			var matrixScope = CreateMatrixScope(mp, id, rowKey, false);
			var result = suppressCacheReads ? ReadNonCachedResult(mp, id, matrixScope) : ReadCachedResult(mp, id, matrixScope);
			_matrixScopePool.Release(matrixScope);
			return result;
		}

		object ReadNonCachedResult(MatrixProperty mp, IdPair id, ObjectPool<MatrixScope>.Object matrixScope)
		{
			// SuppressCaching returns a disposable, and the using block restores normal caching
			// even if the read throws.
			using (_values.SuppressCaching())
			{
				return _values[mp].Get(id, matrixScope.Value);
			}
		}

		object ReadCachedResult(MatrixProperty mp, IdPair id, ObjectPool<MatrixScope>.Object matrixScope)
		{
			return _values[mp].Get(id, matrixScope.Value);
		}

		/// <summary>
		/// Evaluates an expression against a scope bound only to the row key, with no property or
		/// id set.
		/// </summary>
		public object Get(MatrixRowKey rowKey, Func<IMatrixScope, object> adHocExpr)
		{
			var matrixScope = CreateMatrixScope(null, null, rowKey, false);
			var result = adHocExpr(matrixScope.Value);
			_matrixScopePool.Release(matrixScope);
			return result;
		}

		/// <summary>
		/// Only properties whose value object reports CanGetRaw may be read raw; others throw.
		/// </summary>
		public object GetRaw(IdPair id, MatrixProperty mp)
		{
			var @object = _values[mp];
			if (!@object.CanGetRaw)
			{
				throw new IxrorioException("Property '{0}' cannot have raw values.", new object[] { mp.ToString() });
			}
			return @object.GetRaw(id);
		}

		/// <summary>
		/// The value is converted to the property's type before the write starts, and null
		/// callbacks become the shared no-op.
		/// </summary>
		public void Set(IdPair id, MatrixProperty mp, object value, bool suppressEventsListeners = false, Action callback = null, Action onCancel = null)
		{
			var rowKey = GetMatrixRowKey(id, mp);
			var convertToCorrectValue = valueConverter.EnsureValueToBeCorrectType(mp, value);
			BeginSetValue(mp, id, rowKey, convertToCorrectValue, suppressEventsListeners, false, callback ?? NullAction.DoNothing, onCancel ?? NullAction.DoNothing);
		}

		public void Set(MatrixRowKey rowKey, MatrixProperty mp, object value, bool suppressEventsListeners, Action callback, Action onCancel)
		{
			var id = rowKey.GetOwnerKeyFor(mp.Parent).Id;
			var convertToCorrectValue = valueConverter.EnsureValueToBeCorrectType(mp, value);
			BeginSetValue(mp, id, rowKey, convertToCorrectValue, suppressEventsListeners, false, callback ?? NullAction.DoNothing, onCancel ?? NullAction.DoNothing);
		}

		/// <summary>
		/// The only overload that passes suppressCacheReads, which affects only how the old value
		/// for the edit is read.
		/// </summary>
		public void Set(MatrixRowKey rowKey, MatrixProperty mp, object value, bool suppressEventsListeners, bool suppressCacheReads, Action callback, Action onCancel)
		{
			var id = rowKey.GetOwnerKeyFor(mp.Parent).Id;
			var convertToCorrectValue = valueConverter.EnsureValueToBeCorrectType(mp, value);
			BeginSetValue(mp, id, rowKey, convertToCorrectValue, suppressEventsListeners, suppressCacheReads, callback ?? NullAction.DoNothing, onCancel ?? NullAction.DoNothing);
		}

		/// <summary>
		/// Stores directly in the value index, converting to the value object's PropertyType. It
		/// skips listeners, triggers and the mutating count.
		/// </summary>
		public void SetRaw(IdPair id, MatrixProperty mp, object value)
		{
			var @object = _values[mp];
			if (!@object.CanSetRaw)
			{
				throw new IxrorioException("Property '{0}' cannot have raw values.", new object[] { mp.ToString() });
			}
			var convertToCorrectValue = valueConverter.EnsureValueToBeCorrectType(mp, value, @object.PropertyType);
			@object.SetRaw(id, convertToCorrectValue);
		}

		/// <summary>
		/// Same as SetRaw but with no type conversion and no CanSetRaw check here.
		/// </summary>
		public void SetRawWithBypassedTypeConversion(IdPair id, MatrixProperty mp, object value)
		{
			_values[mp].SetRaw(id, value);
		}

		/// <summary>
		/// The mutating count rises here, and each branch finishes through
		/// CompleteValueMutatingScope, which also returns the scope to the pool.
		/// </summary>
		void BeginSetValue(MatrixProperty mp, IdPair id, MatrixRowKey rowKey, object value, bool suppressEventsListeners, bool suppressCacheReads, Action callback, Action onCancel)
		{
			var matrixScope = StartValueMutatingScope(mp, id, rowKey, suppressEventsListeners);
			if (suppressEventsListeners)
			{
				BeginSetValueWithSuppressedEventListeners(mp, id, callback, matrixScope, value);
			}
			else
			{
				BeginSetValueWithEventListeners(mp, id, callback, matrixScope, value, onCancel, suppressCacheReads);
			}
		}

		/// <summary>
		/// The edit holds the new value and the current value read beforehand. The edit listener
		/// may cancel, or change edit.Value, before calling back. On cancel, rows still get a
		/// change notification, then onCancel runs, and the scope completes. Otherwise edit.Value,
		/// possibly changed, is stored; triggers run, then the after-edit listener, then the
		/// caller's callback, and the scope completes last.
		/// </summary>
		private void BeginSetValueWithEventListeners(MatrixProperty mp, IdPair id, Action callback, ObjectPool<MatrixScope>.Object matrixScope, object value, Action onCancel, bool suppressCacheReads)
		{
			var edit = new MatrixPropertyEdit(matrixScope.Value, id, mp, value, Get(id, mp, suppressCacheReads));
			Action onEditCallback = () =>
			{
				if (edit.Cancel)
				{
					TriggerPropertyChangedOnRows(id, mp);
					onCancel();
					CompleteValueMutatingScope(matrixScope);
				}
				else
				{
					SetValueAndExecuteCallback(mp, id, matrixScope.Value, edit.Value, false, () => _afterEditListener.OnAfterEdit(edit, () =>
					{
						callback();
						CompleteValueMutatingScope(matrixScope);
					}));
				}
			};
			_editListener.OnEdit(edit, onEditCallback);
		}

		/// <summary>
		/// No edit object and no listeners; passing true also skips triggers. The caller's callback
		/// runs before the scope completes.
		/// </summary>
		private void BeginSetValueWithSuppressedEventListeners(MatrixProperty mp, IdPair id, Action callback, ObjectPool<MatrixScope>.Object matrixScope, object value)
		{
			Action completeCallback = () =>
			{
				callback();
				CompleteValueMutatingScope(matrixScope);
			};
			SetValueAndExecuteCallback(mp, id, matrixScope.Value, value, true, completeCallback);
		}

		/// <summary>
		/// Triggers watching mp run inside the callback handed to the value index, ahead of the
		/// caller's callback. If listeners are suppressed, or mp has no triggers, the callback is
		/// passed on unchanged.
		/// </summary>
		void SetValueAndExecuteCallback(MatrixProperty mp, IdPair id, IMatrixScope matrixScope, object value, bool suppressEventsListeners, Action callback)
		{
			IEnumerable<MatrixTrigger> triggers;
			var cb = !suppressEventsListeners && _triggersByProp.TryGetValue(mp, out triggers) ?
				() =>
				{
					foreach (var t in triggers)
					{
						t.Action(matrixScope, id, value);
					}
					callback();
				} : callback;
			_values[mp].Set(id, matrixScope, value, cb, suppressEventsListeners);
		}

		void MatrixValueIndexMatrixPropertyChanged(object sender, MatrixValueIndex.MatrixPropertyChangedEventArgs e)
		{
			TriggerPropertyChangedOnRowsInternal(e.Id, e.MatrixProperty);
		}

		/// <summary>
		/// Goes through the value index, which raises MatrixPropertyChanged, which in turn calls
		/// TriggerPropertyChangedOnRowsInternal.
		/// </summary>
		public void TriggerPropertyChangedOnRows(IdPair id, MatrixProperty mp)
		{
			_values[mp].TriggerMatrixPropertyChanged(id);
		}

		/// <summary>
		/// Uses two passes: first every affected cache is expired, then events fire, so a handler
		/// reading a dependant never finds a stale cached value. A dependant is handled only on
		/// rows with an owner for its parent; e.g. with owners Order and Customer, a change to
		/// Order.Price expires and notifies dependant Customer.Total but skips Region.Code. An
		/// owner with no rows returns at once.
		/// </summary>
		void TriggerPropertyChangedOnRowsInternal(IdPair id, MatrixProperty mp)
		{
			HashSet<MatrixRowKey> rowKeys;
			if (!_rowByOwnerKey.TryGet(mp.Parent, id, out rowKeys))
			{
				return;
			}

			//start cache expiring
			var dependantProperties = _propertyConfiguration.GetPropertiesThatDependOnMeRecursive(mp).ToArray();
			foreach (var rowKey in rowKeys)
			{
				ExpireCacheForTriggerMatrixRowChanged(rowKey, mp);

				foreach (var p in dependantProperties)
				{
					if (!rowKey.HasOwnerKeyWithParent(p.Parent))
					{
						continue;
					}
					ExpireCacheForTriggerMatrixRowChanged(rowKey, p);
				}
			}

			//start firing events
			foreach (var rowKey in rowKeys)
			{
				TriggerMatrixRowChanged(rowKey, mp);

				foreach (var p in dependantProperties)
				{
					if (!rowKey.HasOwnerKeyWithParent(p.Parent))
					{
						continue;
					}
					TriggerMatrixRowChanged(rowKey, p);
				}
			}
		}

		void ExpireCacheForTriggerMatrixRowChanged(MatrixRowKey rowKey, MatrixProperty mp)
		{
			// Expires every trait of the property for the owner id that the row key holds for its
			// parent. A property missing from the configuration throws.
			var key = mp.Parent + "." + mp.Property;
			IEnumerable<MatrixProperty> properties;
			if (!_traitsByParentAndProp.TryGetValue(key, out properties))
			{
				throw new IxrorioException("_traitsByParentAndProp does not contain " + key);
			}

			foreach (var tp in properties)
			{
				_values[tp].ExpireCache(rowKey.GetOwnerKeyFor(mp.Parent).Id);
			}
		}

		void TriggerMatrixRowChanged(MatrixRowKey rowKey, MatrixProperty mp)
		{
			var key = mp.Parent + "." + mp.Property;
			// Traits fire in trait-name order, so their events come in the same sequence every
			// time.
			var properties = _traitsByParentAndProp[key].OrderBy(x => x.Trait);
			foreach (var tp in properties)
			{
				_rowByRowKey[rowKey].TriggerMatrixPropertyChangedInternal(tp);
			}
		}

		ObjectPool<MatrixScope>.Object CreateMatrixScope(MatrixProperty mp, IdPair id, MatrixRowKey rowKey, bool suppressEventsListeners)
		{
			var matrixScope = _matrixScopePool.Get();
			// Binds the pooled scope to this matrix and to the expression scope, id, row key and
			// property; Get passes nulls for an ad hoc expression.
			matrixScope.Value.Init(_expressionScope, this, id, rowKey, mp, suppressEventsListeners);
			return matrixScope;
		}

		ObjectPool<MatrixScope>.Object StartValueMutatingScope(MatrixProperty mp, IdPair id, MatrixRowKey rowKey, bool suppressEventsListeners)
		{
			Interlocked.Increment(ref _mutatingReferenceCount);
			return CreateMatrixScope(mp, id, rowKey, suppressEventsListeners);
		}

		void CompleteValueMutatingScope(ObjectPool<MatrixScope>.Object matrixScope)
		{
			_matrixScopePool.Release(matrixScope);
			Interlocked.Decrement(ref _mutatingReferenceCount);
		}

		/// <summary>
		/// Throws if the owner has no rows. With several rows, First on the HashSet returns one
		/// with no defined choice.
		/// </summary>
		MatrixRowKey GetMatrixRowKey(IdPair id, MatrixProperty mp)
		{
			HashSet<MatrixRowKey> rowKeys;
			if (!_rowByOwnerKey.TryGet(mp.Parent, id, out rowKeys))
			{
				throw new IxrorioException("No row found for {0} {1}.", mp.Parent, id);
			}
			return rowKeys.First();
		}

		/// <summary>
		/// Used when no expression scope is given: every lookup finds nothing, and each instance
		/// gets its own random GUID as DisplayName.
		/// </summary>
		class NullExpressionScope : IExpressionScope
		{
			public NullExpressionScope()
			{
				DisplayName = Guid.NewGuid().ToString();
			}

			public string DisplayName { get; private set; }

			public T Get<T>()
			{
				return default(T);
			}

			public object Get(Type pluginType)
			{
				return null;
			}

			public T[] GetAll<T>()
			{
				return new T[0];
			}

			public object[] GetAll(Type pluginType)
			{
				return new object[0];
			}

			public bool TryGet(Type pluginType, out object instance)
			{
				instance = null;
				return false;
			}

			public bool TryGetAll(Type pluginType, out object[] instances)
			{
				instances = null;
				return false;
			}
		}

		/// <summary>
		/// Calls back at once, so without a real listener an edit goes ahead synchronously and is
		/// never cancelled.
		/// </summary>
		class NullMatrixOnValueEditListener : IMatrixOnValueEditListener
		{
			public void OnEdit(MatrixPropertyEdit edit, Action onCompletedCallback)
			{
				onCompletedCallback();
			}
		}

		/// <summary>
		/// Calls back at once, so the caller's callback and scope completion follow directly.
		/// </summary>
		class NullMatrixOnAfterValueEditListener : IMatrixOnAfterValueEditListener
		{
			public void OnAfterEdit(MatrixPropertyEdit edit, Action onCompletedCallback)
			{
				onCompletedCallback();
			}
		}

		class NullAction
		{
			/// <summary>
			/// Shared no-op used in place of null callbacks, so later code can invoke them with no
			/// checks.
			/// </summary>
			public static readonly Action DoNothing = () => { };
		}
	}
}
