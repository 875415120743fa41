/*
 * Holds three settings, a ushort RotacaoCorteTPS and two decimals, each with a setter that ignores
 * equal values and otherwise stores and announces the change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorteDesaceleracao : ModelBase
    {
        private ushort _rotacaoCorteTPS;
        /// <summary>
        /// Decimal comparisons are numeric, so 0.5 and 0.50 count as equal and the second write is
        /// ignored.
        /// </summary>
        private decimal _atrasoCorteTPS;
        private decimal _segundosAtivacao;

        public ushort RotacaoCorteTPS
        {
            get { return _rotacaoCorteTPS; }
            set
            {
                if (_rotacaoCorteTPS == value)
                    return;

                // The field is written before the notification, so handlers read the new value.
                _rotacaoCorteTPS = value;
                RaisePropertyChanged(() => RotacaoCorteTPS);
            }
        }

        public decimal AtrasoCorteTPS
        {
            get { return _atrasoCorteTPS; }
            set
            {
                if (_atrasoCorteTPS == value)
                    return;

                _atrasoCorteTPS = value;
                RaisePropertyChanged(() => AtrasoCorteTPS);
            }
        }

        public decimal SegundosAtivacao
        {
            get { return _segundosAtivacao; }
            set
            {
                if (_segundosAtivacao == value)
                    return;

                _segundosAtivacao = value;
                RaisePropertyChanged(() => SegundosAtivacao);
            }
        }
    }
}
