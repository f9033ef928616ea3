/*
 * Adds bulk add and remove to a Caliburn.Micro bindable collection, changing items with
 * notifications off and then, on the UI-thread path, raising a single reset instead of one event
 * per item. Both bulk methods share private helpers, and MoveItemUp and MoveItemDown shift one
 * item a single place, clamped at the ends.
 */
using System;
using System.Collections.Generic;
using Caliburn.Micro;
namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DataViewerBindableCollection<T> : BindableCollection<T>
    {
        public DataViewerBindableCollection()
        {
        }

        public DataViewerBindableCollection(IEnumerable<T> items) : base(items) { }

        public DataViewerBindableCollection(IEnumerable<T> items, bool onUiThread)
        {
            // With onUiThread false, items are added silently and no reset reaches bound views.
            AddRange(items,onUiThread);
        }

        public virtual void AddRange(IEnumerable<T> items, bool onUiThread)
        {
            if (onUiThread)
            {
                Execute.OnUIThread( () =>
                {
                    // The flag becomes notify, so only the UI-thread path ends with a reset.
                    AddRangeInternal(items, onUiThread);
                });
            }
            else
            {
                AddRangeInternal(items, false);
            }
        }
        public void RemoveRange(IEnumerable<T> items , bool onUiThread)
        {
            if (onUiThread)
            {
                Execute.OnUIThread(() =>
                {
                    RemoveRangeInternal(items, onUiThread);
                });
            }
            else
            {
                RemoveRangeInternal(items, false);
            }
        }

        public void BumpCollectionReset()
        {
            // Bound views expect collection events on the UI thread.
            Execute.OnUIThread(() =>
            {
                NotifyOfPropertyChange("Count");
                NotifyOfPropertyChange("Item[]");
                OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
                NotifyOfPropertyChange(string.Empty);
            });
        }

        private void AddRangeInternal(IEnumerable<T> items, bool notify)
        {
            var nc = IsNotifying;
            // Inserts raise no events here, and the saved setting is restored afterwards rather
            // than forced on.
            IsNotifying = false;
            // Appends from the current end: with Count 3, two items land at indexes 3 and 4.
            int index = Count;
            foreach (var item in items)
            {
                InsertItemBase(index, item);
                index++;
            }
            IsNotifying = nc;
            if (notify) BumpCollectionReset();
        }

        private void RemoveRangeInternal(IEnumerable<T> items, bool notify)
        {
            var nc = IsNotifying;
            IsNotifying = false;
            foreach (var item in items)
            {
                // IndexOf finds the first match, so each listed duplicate removes one occurrence.
                int index = IndexOf(item);
                RemoveItemBase(index);
            }
            IsNotifying = nc;
            if (notify) BumpCollectionReset();
        }

        public bool MoveItemUp(T item)
        {
            if (item != null)
            {
                var index = IndexOf(item);
                if (-1 != index)
                {
                    // At index 0 the item stays put, yet Move still runs and true is returned.
                    var newindex = Math.Max(index - 1, 0);
                    Move(index, newindex);
                    return true;
                }
            }
            return false;
        }
        public bool MoveItemDown(T item)
        {
            if (item != null)
            {
                var index = IndexOf(item);
                if (-1 != index)
                {
                    // With Count 5, the item at index 4 stays at 4.
                    var newindex = Math.Min(Count - 1, index + 1);
                    Move(index, newindex);
                    return true;
                }
            }
            return false;
        }
    }
}
