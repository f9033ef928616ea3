// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caliburn.Micro
{
    public interface ICloseStrategy<T>
    {
        /// <summary>
        /// Asks each item whether it may close; the callback gets true only when all agree, and
        /// the items that agreed.
        /// </summary>
        void Execute(IEnumerable<T> toClose, Action<bool, IEnumerable<T>> callback);
    }

    internal interface IConductor
    {
        void CloseItem(object item);
    }

    /// <summary>
    /// Asks the items one after the other, waiting for each answer, since a screen may answer later.
    /// </summary>
    internal sealed class DefaultCloseStrategy<T> : ICloseStrategy<T>
    {
        public void Execute(IEnumerable<T> toClose, Action<bool, IEnumerable<T>> callback)
        {
            Evaluate(true, ((IEnumerable<T>)toClose.ToList()).GetEnumerator(), new List<T>(), callback);
        }

        private static void Evaluate(bool allAgree, IEnumerator<T> remaining, List<T> closable, Action<bool, IEnumerable<T>> callback)
        {
            while (remaining.MoveNext())
            {
                var current = remaining.Current;
                if (current is Screen screen)
                {
                    screen.CanClose(canClose =>
                    {
                        if (canClose)
                            closable.Add(current);
                        Evaluate(allAgree && canClose, remaining, closable, callback);
                    });
                    return;
                }

                if (current != null)
                    closable.Add(current);
            }

            callback(allAgree, closable);
        }
    }

    /// <summary>
    /// A screen that conducts the lifecycle of one active item: the item is activated and
    /// deactivated with its conductor, and the previous item is deactivated when another is made active.
    /// </summary>
    public abstract class ConductorBaseWithActiveItem<T> : Screen, IConductor where T : class
    {
        private T activeItem;
        private ICloseStrategy<T> closeStrategy;

        /// <summary>Setting it activates the given item (null clears it).</summary>
        public T ActiveItem
        {
            get { return activeItem; }
            set { ActivateItem(value); }
        }

        public ICloseStrategy<T> CloseStrategy
        {
            get { return closeStrategy ?? (closeStrategy = new DefaultCloseStrategy<T>()); }
            set { closeStrategy = value; }
        }

        public abstract void ActivateItem(T item);

        internal abstract void DeactivateItem(T item, bool close);

        void IConductor.CloseItem(object item)
        {
            DeactivateItem(item as T, true);
        }

        /// <summary>
        /// Deactivates the current item (closing it when closePrevious is true), then makes newItem
        /// the active item, activating it when this conductor is active.
        /// </summary>
        protected virtual void ChangeActiveItem(T newItem, bool closePrevious)
        {
            TryDeactivate(activeItem, closePrevious);
            newItem = EnsureItem(newItem);
            if (IsActive)
                TryActivate(newItem);
            activeItem = newItem;
            NotifyOfPropertyChange(nameof(ActiveItem));
        }

        internal virtual T EnsureItem(T newItem)
        {
            if (newItem is Screen screen && screen.Parent != this)
                screen.Parent = this;
            return newItem;
        }

        internal static void TryActivate(object item)
        {
            (item as Screen)?.Activate();
        }

        internal static void TryDeactivate(object item, bool close)
        {
            (item as IDeactivate)?.Deactivate(close);
        }
    }

    /// <summary>
    /// Conducts one item at a time: activating another first asks the current one whether it may close.
    /// </summary>
    public class Conductor<T> : ConductorBaseWithActiveItem<T> where T : class
    {
        public override void ActivateItem(T item)
        {
            if (item != null && item.Equals(ActiveItem))
            {
                if (IsActive)
                    TryActivate(item);
                return;
            }

            CloseStrategy.Execute(new[] { ActiveItem }, (canClose, closable) =>
            {
                if (canClose)
                    ChangeActiveItem(item, true);
            });
        }

        /// <summary>Only the active item can be deactivated; any other item is ignored.</summary>
        internal override void DeactivateItem(T item, bool close)
        {
            if (item == null || !item.Equals(ActiveItem))
                return;

            CloseStrategy.Execute(new[] { ActiveItem }, (canClose, closable) =>
            {
                if (canClose)
                    ChangeActiveItem(null, close);
            });
        }

        public override void CanClose(Action<bool> callback)
        {
            CloseStrategy.Execute(new[] { ActiveItem }, (canClose, closable) => callback(canClose));
        }

        protected override void OnActivate()
        {
            TryActivate(ActiveItem);
        }

        protected override void OnDeactivate(bool close)
        {
            TryDeactivate(ActiveItem, close);
        }

        public class Collection
        {
            /// <summary>
            /// Holds many items, of which one is active; an item made active joins Items.
            /// </summary>
            public class OneActive : ConductorBaseWithActiveItem<T>
            {
                private readonly BindableCollection<T> items = new BindableCollection<T>();

                public IObservableCollection<T> Items => items;

                public override void ActivateItem(T item)
                {
                    if (item != null && item.Equals(ActiveItem))
                    {
                        if (IsActive)
                            TryActivate(item);
                        return;
                    }

                    ChangeActiveItem(item, false);
                }

                /// <summary>
                /// Without close the item is only deactivated. With close it is asked first, then
                /// closed and removed; when it was active, a neighbour becomes active.
                /// </summary>
                internal override void DeactivateItem(T item, bool close)
                {
                    if (item == null)
                        return;

                    if (!close)
                    {
                        TryDeactivate(item, false);
                        return;
                    }

                    CloseStrategy.Execute(new[] { item }, (canClose, closable) =>
                    {
                        if (!canClose)
                            return;

                        if (item.Equals(ActiveItem))
                            ChangeActiveItem(DetermineNextItemToActivate(items, items.IndexOf(item)), true);
                        else
                            TryDeactivate(item, true);
                        items.Remove(item);
                    });
                }

                /// <summary>
                /// The item to activate when the one at lastIndex goes: the one before it, else the
                /// one after it, else none.
                /// </summary>
                protected virtual T DetermineNextItemToActivate(IList<T> list, int lastIndex)
                {
                    if (lastIndex > 0 && lastIndex - 1 < list.Count)
                        return list[lastIndex - 1];
                    if (lastIndex >= 0 && lastIndex + 1 < list.Count)
                        return list[lastIndex + 1];
                    return null;
                }

                public override void CanClose(Action<bool> callback)
                {
                    CloseStrategy.Execute(items.ToList(), (canClose, closable) => callback(canClose));
                }

                internal override T EnsureItem(T newItem)
                {
                    if (newItem != null && !items.Contains(newItem))
                        items.Add(newItem);
                    return base.EnsureItem(newItem);
                }

                protected override void OnActivate()
                {
                    TryActivate(ActiveItem);
                }

                /// <summary>Closing the conductor closes and removes all its items.</summary>
                protected override void OnDeactivate(bool close)
                {
                    if (!close)
                    {
                        TryDeactivate(ActiveItem, false);
                        return;
                    }

                    foreach (var item in items.ToList())
                        TryDeactivate(item, true);
                    items.Clear();
                }
            }
        }
    }
}
