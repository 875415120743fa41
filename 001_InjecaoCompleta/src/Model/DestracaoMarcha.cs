/*
 * Holds two decimals, Destracao and Relacao, behind change-guarded setters that notify listeners;
 * Destracao starts from a shared static default.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class DestracaoMarcha : ModelBase
    {
        /// <summary>
        /// Because it is static readonly, it is set once, and every new instance copies it into
        /// _destracao.
        /// </summary>
        public static readonly decimal DefaultDestracao = 0m;

        private decimal _destracao = DefaultDestracao;
        private decimal _relacao;

        public decimal Destracao
        {
            get { return _destracao; }
            set
            {
                if (_destracao == value)
                    return;

                _destracao = value;
                RaisePropertyChanged(() => Destracao);
            }
        }

        public decimal Relacao
        {
            get { return _relacao; }
            set
            {
                // Decimal comparison is numeric, so assigning 3.50 after 3.5 is treated as no
                // change.
                if (_relacao == value)
                    return;

                _relacao = value;
                RaisePropertyChanged(() => Relacao);
            }
        }
    }
}
