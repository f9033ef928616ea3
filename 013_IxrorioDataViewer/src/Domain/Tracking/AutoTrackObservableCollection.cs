using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Ixrorio.DataViewer.Domain.Tracking
{
    /// <summary>
    ///     Extension to the observable collection that allows the observable collection to be hooked into the
    ///     view model's built in property changed notification stack, specifically for lists.
    /// </summary>
    /// <typeparam name="T">The type that the observable collection can contain. Must inherit from INotifyPropertyChanged.</typeparam>
    public sealed class AutoTrackObservableCollection<T> : SafeBindableCollection<T>, IDisposable
        where T : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoTrackObservableCollection{T}" /> class.
        /// </summary>
        public AutoTrackObservableCollection()
        {
            // Hooking our own CollectionChanged is how item subscriptions follow adds and removes;
            // Dispose unhooks it, but items still in the list keep their PropertyChanged handlers.
            CollectionChanged += AutoTrackObservableCollectionCollectionChanged;
        }

        /// <summary>
        /// Subscribes added items and unsubscribes removed ones so that only items in the list can
        /// raise a Reset. A Reset event carries neither NewItems nor OldItems, so clearing the list
        /// leaves the old items subscribed.
        /// </summary>
        private void AutoTrackObservableCollectionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    item.PropertyChanged += InternalItemPropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    item.PropertyChanged -= InternalItemPropertyChanged;
                }
            }
        }

        /// <summary>
        ///     Adds the range of items to the observable collection one by one.
        /// </summary>
        /// <param name="items">The items to add.</param>
        public override void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        ///     Adds the range of items to the observable collection and suppresses triggering a load of items
        ///     until all items were added.
        /// </summary>
        /// <param name="items">The items to add.</param>
        /// <param name="onUiThread"><c>true</c> if  the items will be added in the UI thread, <c>false</c> if not.</param>
        public override void AddRange(IEnumerable<T> items, bool onUiThread)
        {
            if (onUiThread)
            {
                base.AddRange(items, true);
            }
            else
            {
                // Off the UI thread the items are added one at a time, so each Add raises its own
                // CollectionChanged and gets its item subscribed.
                AddRange(items);
            }
        }

        /// <summary>
        /// Any property change on any item is reported as a Reset of the whole list, so bound views
        /// re-read every item on each edit.
        /// </summary>
        private void InternalItemPropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            // the action 'reset' basically means 'refresh the entire list'
            // since this collection acts as a list and not as a ternary node, we simply will refresh
            // the entire list
            NotifyCollectionChangedEventArgs changed =
                new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            OnCollectionChanged(changed);
        }

        /// <summary>
        ///     Dispose resources used by the observable collection.
        /// </summary>
        public void Dispose()
        {
            CollectionChanged -= AutoTrackObservableCollectionCollectionChanged;
        }
    }
}
