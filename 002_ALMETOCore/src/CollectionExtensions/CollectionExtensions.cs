using System;
using System.Collections.Generic;
using System.Linq;

namespace CollectionExtensions
{
    /// <summary>
    /// Changes a collection item by item, so an observable collection raises one Add or Remove per item (never a
    /// Reset) and whoever watches the items sees each one come and go.
    /// </summary>
    public static class CollectionExtensions
    {
        public static void AddMany<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                collection.Add(item);
            }
        }

        public static void RemoveAll<T>(this ICollection<T> collection)
        {
            RemoveWhere(collection, n => true);
        }

        public static void RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            foreach (var item in collection.Where(predicate).ToList())
            {
                collection.Remove(item);
            }
        }
    }
}
