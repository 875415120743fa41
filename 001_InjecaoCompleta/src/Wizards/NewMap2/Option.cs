/*
 * Bindable wrapper that pairs a fixed value with a display label and an enabled flag. Its setters
 * raise change notifications only when the new value differs. ToString returns the label, so plain
 * list controls display it.
 */
using Almeto.Mvvm;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public class Option<T> : PropertyNotificationObject
    {
        public Option(T value)
        {
            Value = value;
        }

        public string Label
        {
            get { return _label; }
            set
            {
                if (_label == value)
                    return;

                _label = value;
                RaisePropertyChanged(nameof(Label));
            }
        }
        private string _label = string.Empty;

        public T Value { get; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;

                _isEnabled = value;
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }
        /// <summary>
        /// Options start enabled, and pages disable specific ones.
        /// </summary>
        private bool _isEnabled = true;

        public override string ToString()
        {
            return Label;
        }
    }
}
