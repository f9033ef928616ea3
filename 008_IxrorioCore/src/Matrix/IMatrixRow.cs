/*
 * Declares one matrix row, which has three indexers. A MatrixProperty reads or writes a value, a
 * string reads or writes row state, and an ad hoc scope expression gives a read-only computed
 * value. The row raises events for property changes, row-state changes and notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixRow
    {
        MatrixRowKey RowKey { get; }

        object this[MatrixProperty matrixProperty] { get; set; }

        object this[string rowStateProperty] { get; set; }

        object this[Func<IMatrixScope, object> adHocExpr] { get; }

        Guid RowId { get; }

        event EventHandler<MatrixPropertyChangedEventArgs> MatrixPropertyChanged;

        event EventHandler<PropertyChangedEventArgs> MatrixRowStatePropertyChanged;
		
		event EventHandler<MatrixRowNotifyEventArgs> MatrixRowNotify;
        
        object GetRaw(MatrixProperty mp);

        void SetRaw(MatrixProperty mp, object value);

        /// <summary>
        /// The attribute parameter defaults to "Value" when omitted, and the string form of Has
        /// uses the same default.
        /// </summary>
        object GetValue(string parent, string property, string attribute = "Value");

        void SetRawWithBypassedTypeConversion(MatrixProperty mp, object value);

        T GetRowState<T>() where T : class;

        void SetRowState<T>(T value) where T : class;

        bool HasRowState<T>(Predicate<T> test) where T : class;

        void TriggerMatrixPropertyChanged(MatrixProperty matrixProperty);

	    void TriggerMatrixRowNotify(object notifyMessage);
		
		/// <summary>
		/// Returns an IDisposable, so callers can scope the suppression with a using block.
		/// </summary>
		IDisposable SuppressEventListenersAndNotifications();

        bool IsMutatingState { get; }

		IEnumerable<MatrixProperty> GetAvailableProperties();

		bool Has(MatrixProperty matrixProperty);

		bool Has(string parent, string property, string attribute = "Value");
	}
}
