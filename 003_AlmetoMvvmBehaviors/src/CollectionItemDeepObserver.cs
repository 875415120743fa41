/*
 * Calls a handler when a property path under an item of an observable collection changes, but only
 * while the collection holds that item. AddListener wraps each handler as a listener that puts a
 * DeepPropertyObserver on an item. Follow gives each listener–item pair one observer, and the
 * constructor and OnCollectionChanged keep _items mirroring the collection. Observers are never
 * detached: they check _items and _listeners on each change, so removing an item and calling
 * ClearHandlers only silence them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq.Expressions;

namespace Almeto.Mvvm
{
    public class CollectionItemDeepObserver<TCollection, TItem>
        where TCollection : IEnumerable<TItem>, INotifyCollectionChanged
    {
        private readonly TCollection _collection;
        private readonly List<Action<TItem, Func<bool>>> _listeners = new List<Action<TItem, Func<bool>>>();
        private readonly List<TItem> _items = new List<TItem>();
        private readonly List<(Action<TItem, Func<bool>>, TItem)> _followed = new List<(Action<TItem, Func<bool>>, TItem)>();

        public CollectionItemDeepObserver(TCollection collection)
        {
            _collection = collection;
            _collection.CollectionChanged += OnCollectionChanged;
            _items.AddRange(collection);
        }

        public CollectionItemDeepObserver<TCollection, TItem> AddListener<TValue>(Expression<Func<TItem, TValue>> path, Action<TItem> handler)
        {
            Action<TItem, Func<bool>> listener = (item, isFollowed) =>
                new DeepPropertyObserver(item).AddListener<TItem, TValue>(path, (s, c, p) =>
                {
                    // This is checked at each change, not when the observer is attached, so
                    // removing the item later, or calling ClearHandlers, stops the handler.
                    if (isFollowed())
                    {
                        handler(s);
                    }
                }, false);
            _listeners.Add(listener);
            foreach (var item in _items)
            {
                Follow(listener, item);
            }
            return this;
        }

        public void ClearHandlers()
        {
            _collection.CollectionChanged -= OnCollectionChanged;
            _items.Clear();
            _listeners.Clear();
        }

        private void Follow(Action<TItem, Func<bool>> listener, TItem item)
        {
            // A removed item's observer stays, silent while it is out, and serves again when the item comes back.
            if (_followed.Contains((listener, item)))
            {
                return;
            }
            _followed.Add((listener, item));
            // The predicate reads this list itself, not a copy, so when ClearHandlers empties it,
            // every pair is turned off.
            var listeners = _listeners;
            listener(item, () => _items.Contains(item) && listeners.Contains(listener));
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset gives no OldItems, so the mirror is rebuilt from the collection; Follow skips
            // the pairs it already observes.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                _items.Clear();
                Add(_collection);
                return;
            }
            if (e.OldItems != null)
            {
                foreach (TItem item in e.OldItems)
                {
                    // Only one occurrence is removed, so an item held twice stays followed until
                    // both copies go.
                    _items.Remove(item);
                }
            }
            if (e.NewItems != null)
            {
                Add(e.NewItems);
            }
        }

        private void Add(IEnumerable items)
        {
            foreach (TItem item in items)
            {
                _items.Add(item);
                foreach (var listener in _listeners)
                {
                    Follow(listener, item);
                }
            }
        }
    }
}
