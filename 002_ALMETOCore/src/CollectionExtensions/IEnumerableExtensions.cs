/*
 * The non-generic Contains scans items until one matches by object.Equals, so null matches null
 * and boxed values compare by value. ForEach runs an action on each item in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CollectionExtensions
{
    public static class IEnumerableExtensions
    {
        public static bool Contains(this IEnumerable source, object value)
        {
            foreach (var item in source)
            {
                if (Equals(item, value))
                {
                    return true;
                }
            }
            return false;
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
