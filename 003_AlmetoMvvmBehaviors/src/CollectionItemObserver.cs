/*
 * Keeps one PropertyObserver for each item of an observable collection. It listens to
 * CollectionChanged, creates an observer through the factory for each added item, and clears and
 * drops the observer of each removed item. Setting the factory rebuilds all observers from the
 * current contents; until a factory is set, there are none. ClearHandlers detaches from both the
 * collection and the items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Almeto.Mvvm
{
    public class CollectionItemObserver<TCollection, TItem>
        where TCollection : IEnumerable<TItem>, INotifyCollectionChanged
        where TItem : INotifyPropertyChanged
    {
        private readonly TCollection _collection;
        /// <summary>
        /// Entries are pairs matched by reference. An item added twice gets two entries, and each
        /// removal drops one of them.
        /// </summary>
        private readonly List<KeyValuePair<TItem, PropertyObserver<TItem>>> _itemObservers =
            new List<KeyValuePair<TItem, PropertyObserver<TItem>>>();
        private Func<TItem, PropertyObserver<TItem>> _observerFactory;

        public CollectionItemObserver(TCollection collection)
        {
            _collection = collection;
            _collection.CollectionChanged += OnCollectionChanged;
        }

        public CollectionItemObserver(TCollection collection, Func<TItem, PropertyObserver<TItem>> observerFactory)
            : this(collection)
        {
            ObserverFactory = observerFactory;
        }

        public Func<TItem, PropertyObserver<TItem>> ObserverFactory
        {
            get { return _observerFactory; }
            set
            {
                // Old observers are cleared before the factory changes, so none keep their
                // handlers. A null factory leaves the list empty.
                RemoveAllItems();
                _observerFactory = value;
                AddItems(_collection);
            }
        }

        public void ClearHandlers()
        {
            _collection.CollectionChanged -= OnCollectionChanged;
            RemoveAllItems();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset carries no item lists, so the whole contents are re-read from the collection.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                RemoveAllItems();
                AddItems(_collection);
                return;
            }

            // Removals are handled before additions. A Replace or Move of the same item therefore
            // ends with one fresh observer, not two.
            if (e.OldItems != null)
            {
                foreach (TItem item in e.OldItems)
                {
                    RemoveItem(item);
                }
            }

            if (e.NewItems != null)
            {
                AddItems(e.NewItems);
            }
        }

        private void AddItems(IEnumerable items)
        {
            if (_observerFactory == null)
            {
                // Items added without a factory get no observer. Setting the factory later picks
                // them up from the collection.
                return;
            }

            foreach (TItem item in items)
            {
                _itemObservers.Add(new KeyValuePair<TItem, PropertyObserver<TItem>>(item, _observerFactory(item)));
            }
        }

        private void RemoveItem(TItem item)
        {
            // Matching by reference means an item's own Equals override cannot select another
            // item's observer.
            var index = _itemObservers.FindIndex(n => ReferenceEquals(n.Key, item));
            if (index >= 0)
            {
                _itemObservers[index].Value.ClearHandlers();
                _itemObservers.RemoveAt(index);
            }
        }

        private void RemoveAllItems()
        {
            foreach (var pair in _itemObservers)
            {
                pair.Value.ClearHandlers();
            }

            _itemObservers.Clear();
        }
    }
}
