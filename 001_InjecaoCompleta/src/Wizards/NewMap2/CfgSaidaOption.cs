/*
 * Holds one bindable output entry for a wizard page: a label, an optional output number, an
 * enabled flag, a color choice and a position within its color group. Each setter notifies
 * listeners by property name so bound views can refresh. Color and IndexInColorGroup first compare
 * against the current value and raise nothing when it is unchanged.
 */
using InjecaoCompleta.Model;
using Almeto.Mvvm;


namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class CfgSaidaOption : PropertyNotificationObject
    {
        public string Label
        {
            get { return _label; }
            set
            {
                PropertyNotifier.SetAndRaiseIfNecessary(ref _label, value, null, null, nameof(Label));
            }
        }
        private string _label = string.Empty;

        public int? Saida
        {
            get { return _saida; }
            set
            {
                PropertyNotifier.SetAndRaiseIfNecessary(ref _saida, value, null, null, nameof(Saida));
            }
        }
        /// <summary>
        /// Nullable and null by default, so an entry can exist before any output number is assigned
        /// to it.
        /// </summary>
        private int? _saida = null;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                PropertyNotifier.SetAndRaiseIfNecessary(ref _isEnabled, value, null, null, nameof(IsEnabled));
            }
        }
        /// <summary>
        /// Entries start enabled.
        /// </summary>
        private bool _isEnabled = true;

        public OutputColorOption Color
        {
            get { return _color; }
            set
            {
                if (_color == value)
                    return;

                _color = value;
                RaisePropertyChanged(nameof(Color));
            }
        }
        private OutputColorOption _color;

        public int IndexInColorGroup
        {
            get { return _indexInColorGroup; }
            set
            {
                if (_indexInColorGroup == value)
                    return;

                _indexInColorGroup = value;
                RaisePropertyChanged(nameof(IndexInColorGroup));
            }
        }
        private int _indexInColorGroup = 0;
    }
}
