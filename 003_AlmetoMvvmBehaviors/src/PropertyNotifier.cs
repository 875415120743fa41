/*
 * Does the compare, store and raise step for any owner, through the callback it was given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Almeto.Mvvm
{
    public class PropertyNotifier
    {
        private readonly Action<string> _raisePropertyChanged;

        public PropertyNotifier(Action<string> raisePropertyChanged)
        {
            _raisePropertyChanged = raisePropertyChanged;
        }

        public bool SetAndRaiseIfNecessary<T>(ref T field, T value, Action<T, T> onChanged = null, Action<T, T> onChanging = null, [CallerMemberName] string propertyName = null)
        {
            // Default equality for T is used, so an equal value, or null replacing null, leaves
            // the field alone, raises nothing and returns false.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            T oldValue = field;
            // Order matters here: onChanging still sees the old field in place, then the field is
            // stored and the event raised, and onChanged runs last with the old and new values.
            onChanging?.Invoke(oldValue, value);
            field = value;
            _raisePropertyChanged(propertyName);
            onChanged?.Invoke(oldValue, value);
            return true;
        }
    }
}
