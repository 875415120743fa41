/*
 * Groups five numeric settings in a serializable ModelBase object: decimals for TpsAdic, Duracao
 * and the two TrocaMarcha timings, plus a ushort RpmMinimo. Every setter skips equal values;
 * otherwise it stores the value and calls RaisePropertyChanged for that property. Five public
 * string constants sit alongside the properties, one per setting.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class PuntaTaco : ModelBase
    {
        /// <summary>
        /// Each constant's text is identical to its own identifier; for example,
        /// PuntaTacoTpsFieldPath holds "PuntaTacoTpsFieldPath". Renaming the identifier without its
        /// text, or the reverse, makes the two differ.
        /// </summary>
        public const string PuntaTacoTpsFieldPath = "PuntaTacoTpsFieldPath";
        public const string PuntaTacoDuracaoFieldPath = "PuntaTacoDuracaoFieldPath";
        public const string PuntaTacoRpmMinimoFieldPath = "PuntaTacoRpmMinimoFieldPath";
        public const string PuntaTacoDelayTrocaMarchaFieldPath = "PuntaTacoDelayTrocaMarchaFieldPath";
        public const string PuntaTacoDuracaoTrocaMarchaFieldPath = "PuntaTacoDuracaoTrocaMarchaFieldPath";

        private decimal _tpsAdic;
        private decimal _duracao;
        private ushort _rpmMinimo;
        private decimal _delayTrocaMarcha;
        private decimal _duracaoTrocaMarcha;

        public decimal TpsAdic
        {
            get { return _tpsAdic; }
            set
            {
                // Decimal equality ignores trailing zeros, so assigning 1.50 over 1.5 counts as no
                // change, and the stored scale stays as it was.
                if (_tpsAdic == value)
                    return;

                _tpsAdic = value;
                RaisePropertyChanged(() => TpsAdic);
            }
        }

        public decimal Duracao
        {
            get { return _duracao; }
            set
            {
                if (_duracao == value)
                    return;

                _duracao = value;
                RaisePropertyChanged(() => Duracao);
            }
        }

        /// <summary>
        /// A ushort, so the minimum lies between 0 and 65535.
        /// </summary>
        public ushort RpmMinimo
        {
            get { return _rpmMinimo; }
            set
            {
                if (_rpmMinimo == value)
                    return;

                _rpmMinimo = value;
                RaisePropertyChanged(() => RpmMinimo);
            }
        }

        public decimal DelayTrocaMarcha
        {
            get { return _delayTrocaMarcha; }
            set
            {
                if (_delayTrocaMarcha == value)
                    return;

                _delayTrocaMarcha = value;
                RaisePropertyChanged(() => DelayTrocaMarcha);
            }
        }

        public decimal DuracaoTrocaMarcha
        {
            get { return _duracaoTrocaMarcha; }
            set
            {
                if (_duracaoTrocaMarcha == value)
                    return;

                _duracaoTrocaMarcha = value;
                RaisePropertyChanged(() => DuracaoTrocaMarcha);
            }
        }
    }
}
