/*
 * Caliburn BindableCollection with bulk add and remove that raise one Reset notification instead
 * of one per item. Bulk operations turn IsNotifying off, change items through the base item
 * methods, then restore the previous flag. With onUiThread they run on the UI thread and end with
 * BumpCollectionReset, which queues the reset events there. Single items can also be moved one
 * slot up or down, clamped at the ends.
 */
namespace Ixrorio.DataViewer.Domain.Tracking
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Caliburn.Micro;

    public class SafeBindableCollection<T> : BindableCollection<T>
    {
        public SafeBindableCollection()
        {
        }

        public SafeBindableCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <summary>
        /// Fills the new collection through AddRange; with onUiThread true the items are added on
        /// the UI thread.
        /// </summary>
        public SafeBindableCollection(IEnumerable<T> items, bool onUiThread)
        {
            AddRange(items, onUiThread);
        }

        public virtual void AddRange(IEnumerable<T> items, bool onUiThread)
        {
            if (onUiThread)
            {
                Execute.OnUIThread(() => this.AddRangeInternal(items, true));
                return;
            }
            
            this.AddRangeInternal(items, false);
        }
       
        public void RemoveRange(IEnumerable<T> items, bool onUiThread)
        {
            if (onUiThread)
            {
                Execute.OnUIThread(() => this.RemoveRangeInternal(items, true));
                return;
            }

            this.RemoveRangeInternal(items, false);
        }

        public void BumpCollectionReset()
        {
            Execute.OnUIThread(this.OnCollectionReset);
        }

        /// <summary>
        /// Appends each item at the current end, starting from Count. Notifications are silenced
        /// meanwhile and restored to the earlier setting, not forced on.
        /// </summary>
        private void AddRangeInternal(IEnumerable<T> items, Boolean notify)
        {
            bool cachedIsNotifying = this.IsNotifying;
            this.IsNotifying = false;
            var index = this.Count;
            foreach (var item in items)
            {
                this.InsertItemBase(index, item);
                ++index;
            }

            this.IsNotifying = cachedIsNotifying;

            // With notify false no change event is raised at all, so bound views learn of the
            // change only from a later reset.
            if (!notify)
            {
                return;
            }
           
            this.BumpCollectionReset();       
        }

        private void RemoveRangeInternal(IEnumerable<T> items, Boolean notify)
        {
            bool cachedIsNotifying = this.IsNotifying;
            this.IsNotifying = false;

            foreach (var item in items)
            {
                // Each listed item removes only its first occurrence; items not present are
                // skipped.
                var index = this.IndexOf(item);
                if (index >= 0)
                {
                    this.RemoveItemBase(index);
                }
            }

            this.IsNotifying = cachedIsNotifying;

            if (!notify)
            {
                return;
            }
            
            this.BumpCollectionReset();
        }

        public bool MoveItemUp(T item)
        {
            if (item != null)
            {
                var index = this.IndexOf(item);
                if (index != -1)
                {
                    // Clamped at 0, so moving the first item calls Move(0, 0) and still returns
                    // true.
                    var newIndex = Math.Max(index - 1, 0);
                    this.Move(index, newIndex);

                    return true;
                }
            }

            return false;
        }

        public bool MoveItemDown(T item)
        {
            if (item != null)
            {
                var index = this.IndexOf(item);
                if (index != -1)
                {
                    // Clamped at Count - 1. In a 3-item list the last item (index 2) stays at 2.
                    var newIndex = Math.Min(this.Count - 1, index + 1);
                    this.Move(index, newIndex);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Signals Count and the indexer, then a Reset. An empty property name tells listeners that
        /// every property may have changed.
        /// </summary>
        private void OnCollectionReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            OnPropertyChanged(new PropertyChangedEventArgs(string.Empty));
        }
    }
}
