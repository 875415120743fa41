/*
 * Holds four decimal pulse limits, a maximum and a minimum for injection and for relief, in a
 * serializable ModelBase. Each setter stores a new value and calls RaisePropertyChanged only when
 * that value differs from the stored one.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class CalibracaoAtuadores : ModelBase
    {
        /// <summary>
        /// No setter compares a minimum with its maximum, so a minimum above its maximum is stored
        /// as given.
        /// </summary>
        private decimal _pulsoInjecaoMaximo;
        private decimal _pulsoInjecaoMinimo;
        private decimal _pulsoAlivioMaximo;
        private decimal _pulsoAlivioMinimo;

        public decimal PulsoInjecaoMaximo
        {
            get { return _pulsoInjecaoMaximo; }
            set
            {
                // Decimal == ignores scale, so setting 1.00 while 1.0 is stored returns here
                // without replacing the value or calling RaisePropertyChanged.
                if (_pulsoInjecaoMaximo == value)
                    return;

                _pulsoInjecaoMaximo = value;
                RaisePropertyChanged(() => PulsoInjecaoMaximo);
            }
        }

        public decimal PulsoInjecaoMinimo
        {
            get { return _pulsoInjecaoMinimo; }
            set
            {
                if (_pulsoInjecaoMinimo == value)
                    return;

                _pulsoInjecaoMinimo = value;
                RaisePropertyChanged(() => PulsoInjecaoMinimo);
            }
        }

        public decimal PulsoAlivioMaximo
        {
            get { return _pulsoAlivioMaximo; }
            set
            {
                if (_pulsoAlivioMaximo == value)
                    return;

                _pulsoAlivioMaximo = value;
                RaisePropertyChanged(() => PulsoAlivioMaximo);
            }
        }

        public decimal PulsoAlivioMinimo
        {
            get { return _pulsoAlivioMinimo; }
            set
            {
                if (_pulsoAlivioMinimo == value)
                    return;

                _pulsoAlivioMinimo = value;
                RaisePropertyChanged(() => PulsoAlivioMinimo);
            }
        }
    }
}
