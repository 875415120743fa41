/*
 * A serializable ModelBase holding a ShiftModoOptions mode, a byte ShiftExtra and an ordered,
 * observable list of ShiftLightEstagio stages. The scalar setters call RaisePropertyChanged only
 * on change.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ShiftLightControl : ModelBase
    {
        private ShiftModoOptions _shiftModo;
        private byte _shiftExtra;

        public ShiftLightControl()
        {
            // Created once here and never replaced, since the setter is private. Adding or
            // removing stages raises the collection's own events, not a property change on this
            // object.
            Estagios = new ObservableCollection<ShiftLightEstagio>();
        }

        public ShiftModoOptions ShiftModo
        {
            get { return _shiftModo; }
            set
            {
                if (_shiftModo == value)
                    return;

                _shiftModo = value;
                RaisePropertyChanged(() => ShiftModo);
            }
        }

        public byte ShiftExtra
        {
            get { return _shiftExtra; }
            set
            {
                if (_shiftExtra == value)
                    return;

                _shiftExtra = value;
                RaisePropertyChanged(() => ShiftExtra);
            }
        }

        public ObservableCollection<ShiftLightEstagio> Estagios { get; private set; }
    }
}
