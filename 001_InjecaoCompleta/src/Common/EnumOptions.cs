/*
 * Adapts an enum property, reached through a getter and a setter, into a bindable list of choices
 * plus a selected value. The setter writes only when the value actually changes and then raises
 * change notification. Refresh lets callers notify after the value was changed elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Almeto.Mvvm;

namespace InjecaoCompleta.Common
{
    public class EnumOptions<TEnum> : PropertyNotificationObject
        where TEnum : struct, Enum
    {
        private readonly Func<TEnum> _getValue;
        private readonly Action<TEnum> _setValue;

        public EnumOptions(IEnumerable<TEnum> values, Func<TEnum> getValue, Action<TEnum> setValue)
        {
            _getValue = getValue;
            _setValue = setValue;
            // Each choice's label is the enum member name from ToString, and the list keeps the
            // order of the values passed in.
            AvailableValues = values.Select(n => new KeyValuePair<TEnum, string>(n, n.ToString())).ToList();
        }

        public IList<KeyValuePair<TEnum, string>> AvailableValues { get; private set; }

        public TEnum SelectedValue
        {
            get { return _getValue(); }
            set
            {
                if (EqualityComparer<TEnum>.Default.Equals(_getValue(), value))
                    return;

                _setValue(value);
                Refresh();
            }
        }

        public void Refresh()
        {
            RaisePropertyChanged(nameof(SelectedValue));
        }
    }
}
