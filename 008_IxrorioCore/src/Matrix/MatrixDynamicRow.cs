/*
 * Exposes one matrix row to dynamic code and data binding as row.Parent.Property.Trait, with
 * row.RowState reaching row-state values by name. Each level is a DynamicObject that creates the
 * next-level accessor on first use and caches it, so the same object comes back every time and can
 * hold PropertyChanged subscriptions. The row's events are routed down that chain: a property
 * change notifies the TraitAccessor for its parent and property, using the trait name, and a
 * row-state change notifies the RowStateAccessor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
	public class MatrixDynamicRow : DynamicObject, INotifyPropertyChanged
	{
		readonly IMatrixRow _matrixRow;
		readonly IMatrixOnErrorListener _onErrorListener;
		/// <summary>
		/// Accessors keyed by parent name, created on first member access or first change event.
		/// </summary>
		readonly Dictionary<string, PropertyAccessor> _propertyAccessors = new Dictionary<string, PropertyAccessor>();
		readonly RowStateAccessor _rowStateAccessor;

		public event PropertyChangedEventHandler PropertyChanged = (s, e) => { };

		public MatrixDynamicRow(IMatrixRow matrixRow, IMatrixOnErrorListener onErrorListener = null)
		{
			_matrixRow = matrixRow;
			_onErrorListener = onErrorListener;
			// Subscribing here is what routes row changes to the nested accessors.
			_matrixRow.MatrixPropertyChanged += OnMatrixPropertyChanged;
			_matrixRow.MatrixRowStatePropertyChanged += OnMatrixRowStateChanged;
			// Replaces the value stored just above when no listener is given, so read errors are
			// rethrown.
			_onErrorListener = onErrorListener ?? new NullOnErrorListener();
			_rowStateAccessor = new RowStateAccessor(matrixRow);
		}

		public object BindingRow
		{
			get
			{
				return this;
			}
		}

		public IMatrixRow Row
		{
			get
			{
				return _matrixRow;
			}
		}

		/// <summary>
		/// Any name other than RowState gives a PropertyAccessor, so parent names are not checked
		/// here; a name matters only once a trait is read or written.
		/// </summary>
		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			if (binder.Name == "RowState")
				result = _rowStateAccessor;
			else
				result = GetPropertyAccessor(binder.Name);
			return true;
		}

		public object GetPropertyValue(MatrixProperty mp)
		{
			return _matrixRow[mp];
		}

		public void SetPropertyValue(MatrixProperty mp, object value)
		{
			_matrixRow[mp] = value;
		}

		void OnMatrixPropertyChanged(object sender, MatrixPropertyChangedEventArgs e)
		{
			// Creates the accessors if none exist yet; e.g. a change to Order.Price.Value raises
			// PropertyChanged("Value") on the Price accessor under Order.
			GetPropertyAccessor(e.MatrixProperty.Parent).GetTraitAccessor(e.MatrixProperty.Property).TriggerNotifyPropertyChanged(e.MatrixProperty);
		}

		void OnMatrixRowStateChanged(object sender, PropertyChangedEventArgs e)
		{
			_rowStateAccessor.TriggerPropertyChanged(e.PropertyName);
		}

		class NullOnErrorListener : IMatrixOnErrorListener
		{
			public void OnError(Exception exception, MatrixProperty mp, MatrixRowKey rowKey)
			{
				throw exception;
			}
		}

		/// <summary>
		/// Lazily builds and caches one accessor per parent name, so repeated access and event
		/// routing share one object.
		/// </summary>
		PropertyAccessor GetPropertyAccessor(string parentName)
		{
			PropertyAccessor pa;
			if (_propertyAccessors.TryGetValue(parentName, out pa)) return pa;

			pa = new PropertyAccessor(parentName, _matrixRow, _onErrorListener);
			_propertyAccessors[parentName] = pa;
			return pa;
		}

		/// <summary>
		/// Holds only the accessors created so far, not every configured parent.
		/// </summary>
		public IEnumerable<PropertyAccessor> GetPropertyAccessors()
		{
			return _propertyAccessors.Values;
		}

		public class PropertyAccessor : DynamicObject, INotifyPropertyChanged
		{
			readonly string _parentName;
			readonly IMatrixRow _matrixRow;
			readonly IMatrixOnErrorListener _onErrorListener;
			readonly Dictionary<string, TraitAccessor> _traitAccessors = new Dictionary<string, TraitAccessor>();

			public event PropertyChangedEventHandler PropertyChanged = (s, e) => { };

			public PropertyAccessor(string parentName, IMatrixRow matrixRow, IMatrixOnErrorListener onErrorListener)
			{
				_parentName = parentName;
				_matrixRow = matrixRow;
				_onErrorListener = onErrorListener;
			}

			/// <summary>
			/// Any member name becomes a TraitAccessor for that property, created and cached on
			/// first use.
			/// </summary>
			public override bool TryGetMember(GetMemberBinder binder, out object result)
			{
				result = GetTraitAccessor(binder.Name);
				return true;
			}

			public TraitAccessor GetTraitAccessor(string propertyName)
			{
				TraitAccessor ta;
				if (_traitAccessors.TryGetValue(propertyName, out ta))
					return ta;

				ta = new TraitAccessor(_parentName, propertyName, _matrixRow, _onErrorListener);
				_traitAccessors[propertyName] = ta;
				return ta;
			}

			public IEnumerable<TraitAccessor> GetTraitAccessors()
			{
				return _traitAccessors.Values;
			}

			public class TraitAccessor : DynamicObject, INotifyPropertyChanged
			{
				readonly string _parentName;
				readonly string _propertyName;
				readonly IMatrixRow _matrixRow;
				readonly IMatrixOnErrorListener _onErrorListener;

				public event PropertyChangedEventHandler PropertyChanged = (s, e) => { };

				public TraitAccessor(string parentName, string propertyName, IMatrixRow matrixRow, IMatrixOnErrorListener onErrorListener)
				{
					_parentName = parentName;
					_propertyName = propertyName;
					_matrixRow = matrixRow;
					_onErrorListener = onErrorListener;
				}

				public override bool TryGetMember(GetMemberBinder binder, out object result)
				{
					// The full MatrixProperty is put together from the two names above and the
					// trait being read.
					var mp = new MatrixProperty(_parentName, _propertyName, binder.Name);
					result = null;
					// Read failures go to the error listener (which rethrows when none was given);
					// if it returns, the trait reads as null.
					try
					{
						result = _matrixRow[mp];
					}
					catch (Exception exception)
					{
						_onErrorListener.OnError(exception, mp, _matrixRow.RowKey);
					}
					return true;
				}

				public override bool TrySetMember(SetMemberBinder binder, object value)
				{
					// Writes go straight to the row indexer; unlike reads, errors are not passed
					// to the error listener.
					var mp = new MatrixProperty(_parentName, _propertyName, binder.Name);
					_matrixRow[mp] = value;
					return true;
				}

				public void TriggerNotifyPropertyChanged(MatrixProperty mp)
				{
					// The event name is the trait, which matches the member name bound on this
					// accessor.
					PropertyChanged(this, new PropertyChangedEventArgs(mp.Trait));
				}
			}
		}

		public class RowStateAccessor : DynamicObject, INotifyPropertyChanged
		{
			readonly IMatrixRow _matrixRow;

			public event PropertyChangedEventHandler PropertyChanged = (s, e) => { };

			public RowStateAccessor(IMatrixRow matrixRow)
			{
				_matrixRow = matrixRow;
			}

			/// <summary>
			/// Row-state values are read and written by member name through the row's string
			/// indexer.
			/// </summary>
			public override bool TryGetMember(GetMemberBinder binder, out object result)
			{
				result = _matrixRow[binder.Name];
				return true;
			}

			public override bool TrySetMember(SetMemberBinder binder, object value)
			{
				_matrixRow[binder.Name] = value;
				return true;
			}

			public void TriggerPropertyChanged(string rowStateProperty)
			{
				// Raised with the row-state property name, which is the member name bound on this
				// accessor.
				PropertyChanged(this, new PropertyChangedEventArgs(rowStateProperty));
			}
		}
	}
}
