/*
 * Serializable nitro settings: a decimal timing delay and a signed enrichment, each setter
 * notifying only on a real change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class Nitro : ModelBase
    {
        /// <summary>
        /// Decimal keeps fractional delays exactly.
        /// </summary>
        private decimal _atrasoPonto;
        /// <summary>
        /// Signed byte, -128 to 127, so enrichment can also be negative.
        /// </summary>
        private sbyte _enriquecimento;

        public decimal AtrasoPonto
        {
            get { return _atrasoPonto; }
            set
            {
                if (_atrasoPonto == value)
                    return;

                _atrasoPonto = value;
                RaisePropertyChanged(() => AtrasoPonto);
            }
        }

        public sbyte Enriquecimento
        {
            get { return _enriquecimento; }
            set
            {
                if (_enriquecimento == value)
                    return;

                _enriquecimento = value;
                RaisePropertyChanged(() => Enriquecimento);
            }
        }
    }
}
