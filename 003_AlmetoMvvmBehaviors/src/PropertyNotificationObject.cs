/*
 * Base for view models that raise PropertyChanged. Setters call SetAndRaiseIfNecessary, which
 * passes the field to a PropertyNotifier bound to RaisePropertyChanged, so the event fires only
 * when a value really changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Almeto.Mvvm
{
    public abstract class PropertyNotificationObject : INotifyPropertyChanged
    {
        protected PropertyNotificationObject()
        {
            PropertyNotifier = new PropertyNotifier(RaisePropertyChanged);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected PropertyNotifier PropertyNotifier { get; private set; }

        /// <summary>
        /// The notifier was given this virtual method, so an override also sees every notification
        /// that goes through SetAndRaiseIfNecessary.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter passes no string.
        /// </summary>
        protected bool SetAndRaiseIfNecessary<T>(ref T field, T value, Action<T, T> onChanged = null, Action<T, T> onChanging = null, [CallerMemberName] string propertyName = null)
        {
            return PropertyNotifier.SetAndRaiseIfNecessary(ref field, value, onChanged, onChanging, propertyName);
        }
    }
}
