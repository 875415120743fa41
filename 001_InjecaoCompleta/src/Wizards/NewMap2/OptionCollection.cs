/*
 * Maps each value of T to its Option and can only be built through FromEnum. FromEnum takes the
 * given values, or every member of enum T, and labels each one through the optional converter.
 * Pages look up options with GetOption to toggle IsEnabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public class OptionCollection<T> : IEnumerable<Option<T>>
    {
        private Dictionary<T, Option<T>> _valueToOptionMap = new Dictionary<T, Option<T>>();

        private OptionCollection()
        {
        }

        public IEnumerator<Option<T>> GetEnumerator()
        {
            return _valueToOptionMap.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Option<T> GetOption(T value)
        {
            // The dictionary indexer throws KeyNotFoundException for a value never added, which is
            // why callers move invalid enum values back to a defined one first.
            return _valueToOptionMap[value];
        }

        public static OptionCollection<T> FromEnum(IValueConverter labelConverter = null,
            IEnumerable<T> values = null)
        {
            OptionCollection<T> collection = new OptionCollection<T>();
            if (values == null)
                values = Enum.GetValues(typeof(T)).Cast<T>();

            foreach (T value in values)
            {
                string label = labelConverter?.Convert(value, typeof(string), null,
                    CultureInfo.CurrentUICulture)?.ToString();
                // Add throws on a duplicate key, such as two enum names sharing one number. A null
                // converter or null result falls back to the value's ToString.
                collection._valueToOptionMap.Add(value, new Option<T>(value)
                {
                    Label = label ?? value?.ToString()
                });
            }
            return collection;
        }
    }
}
