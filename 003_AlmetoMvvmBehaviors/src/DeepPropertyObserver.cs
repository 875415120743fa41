/*
 * Watches a property path from a fixed source object and calls a handler when the value at the end
 * of the path changes. PropertyPathListener follows the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Almeto.Mvvm
{
    public class DeepPropertyObserver
    {
        private readonly object _source;

        public DeepPropertyObserver(object source)
        {
            _source = source;
        }

        /// <param name="path">Path from the source; a null link gives the default value.</param>
        /// <param name="handler">Called with (source, current value, previous value).</param>
        /// <param name="invokeNow">Calls the handler at once with the current value.</param>
        public void AddListener<TSource, TValue>(Expression<Func<TSource, TValue>> path,
            Action<TSource, TValue, TValue> handler, bool invokeNow)
        {
            var members = PropertyPathListener.GetChain(path.Body, out _);
            // The cast throws InvalidCastException when the source is not a TSource.
            var source = (TSource)_source;
            var current = default(TValue);
            PropertyPathListener listener = null;
            // listener is declared first so the callback can read its value. Each callback
            // compares against the stored value with default equality and skips results that have
            // not changed.
            listener = new PropertyPathListener(_source, members, () =>
            {
                var previous = current;
                current = ToValue<TValue>(listener.GetValue());
                if (!EqualityComparer<TValue>.Default.Equals(previous, current))
                {
                    handler(source, current, previous);
                }
            });
            // This seeds current after the listener exists, so the first real change is compared
            // with the starting value, not with the default.
            current = ToValue<TValue>(listener.GetValue());

            if (invokeNow)
            {
                handler(source, current, default(TValue));
            }
        }

        private static TValue ToValue<TValue>(object value)
        {
            // Because null maps to default, a value-type TValue reads a null link as zero or
            // false.
            return value == null ? default(TValue) : (TValue)value;
        }
    }
}
