/*
 * Serializable model holding three bindable decimal values, Frase1 to Frase3; each setter returns
 * early on an unchanged value and otherwise stores it and raises a change notification through
 * ModelBase.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class FrazeologiaFaseOption : ModelBase
    {
        private decimal _frase1;
        private decimal _frase2;
        private decimal _frase3;

        public decimal Frase1
        {
            get { return _frase1; }
            set
            {
                // The early return means assigning the same value again raises no notification.
                if (_frase1 == value)
                    return;

                _frase1 = value;
                RaisePropertyChanged(() => Frase1);
            }
        }

        public decimal Frase2
        {
            get { return _frase2; }
            set
            {
                if (_frase2 == value)
                    return;

                _frase2 = value;
                RaisePropertyChanged(() => Frase2);
            }
        }

        public decimal Frase3
        {
            get { return _frase3; }
            set
            {
                if (_frase3 == value)
                    return;

                _frase3 = value;
                RaisePropertyChanged(() => Frase3);
            }
        }
    }
}
