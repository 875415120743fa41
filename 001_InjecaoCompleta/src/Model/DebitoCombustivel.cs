/*
 * Holds four settings, a ushort, two bytes and a decimal, each with a setter that returns on an
 * equal value and otherwise stores the value and raises a property-change notification.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class DebitoCombustivel : ModelBase
    {
        /// <summary>
        /// This is a ushort, ranging from 0 to 65535.
        /// </summary>
        private ushort _debitoRpmMaximo;
        /// <summary>
        /// The bytes DebitoVariacaoCarga and DebitoPorcentagem hold 0 to 255; nothing here limits
        /// them further.
        /// </summary>
        private byte _debitoVariacaoCarga;
        private byte _debitoPorcentagem;
        /// <summary>
        /// Decimal comparison is numeric: with 0.2 stored, assigning 0.20 is ignored and the stored
        /// scale is kept.
        /// </summary>
        private decimal _debitoTempo;

        public ushort DebitoRpmMaximo
        {
            get { return _debitoRpmMaximo; }
            set
            {
                if (_debitoRpmMaximo == value)
                    return;

                _debitoRpmMaximo = value;
                RaisePropertyChanged(() => DebitoRpmMaximo);
            }
        }

        public byte DebitoVariacaoCarga
        {
            get { return _debitoVariacaoCarga; }
            set
            {
                if (_debitoVariacaoCarga == value)
                    return;

                _debitoVariacaoCarga = value;
                RaisePropertyChanged(() => DebitoVariacaoCarga);
            }
        }

        public byte DebitoPorcentagem
        {
            get { return _debitoPorcentagem; }
            set
            {
                if (_debitoPorcentagem == value)
                    return;

                _debitoPorcentagem = value;
                RaisePropertyChanged(() => DebitoPorcentagem);
            }
        }

        public decimal DebitoTempo
        {
            get { return _debitoTempo; }
            set
            {
                if (_debitoTempo == value)
                    return;

                _debitoTempo = value;
                // The lambda names DebitoTempo as an expression, so a rename keeps the notified
                // name correct.
                RaisePropertyChanged(() => DebitoTempo);
            }
        }
    }
}
