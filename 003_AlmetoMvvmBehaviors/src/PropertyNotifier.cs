using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Almeto.Mvvm
{
    /// <summary>Sets a backing field and raises the change through the owner's raise action when the value differs.</summary>
    public class PropertyNotifier
    {
        private readonly Action<string> _raisePropertyChanged;

        public PropertyNotifier(Action<string> raisePropertyChanged)
        {
            _raisePropertyChanged = raisePropertyChanged;
        }

        /// <param name="onChanged">Called with (old, new) after the change is raised.</param>
        /// <param name="onChanging">Called with (old, new) before the field is set.</param>
        public bool SetAndRaiseIfNecessary<T>(ref T field, T value, Action<T, T> onChanged = null, Action<T, T> onChanging = null, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            T oldValue = field;
            onChanging?.Invoke(oldValue, value);
            field = value;
            _raisePropertyChanged(propertyName);
            onChanged?.Invoke(oldValue, value);
            return true;
        }
    }
}
