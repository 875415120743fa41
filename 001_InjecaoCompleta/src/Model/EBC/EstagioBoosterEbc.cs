/*
 * Describes one booster stage of the kind held in ConfiguracaoBooster.Estagios: decimal start
 * pressure, end pressure and time, ushort rpm and speed, and an int EGS stage number. Each setter
 * stores a changed value and calls RaisePropertyChanged, and it does neither when the value is
 * equal.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class EstagioBoosterEbc : ModelBase
    {
        /// <summary>
        /// No setter relates PressaoInicial to PressaoFinal, so a stage whose final pressure is
        /// below its initial one is stored as given.
        /// </summary>
        private decimal _pressaoInicial;
        private decimal _pressaoFinal;
        private decimal _tempo;
        /// <summary>
        /// Rpm and Velocidade are ushort, so their values range from 0 to 65535.
        /// </summary>
        private ushort _rpm;
        private ushort _velocidade;
        /// <summary>
        /// EstagioEgs is a plain int with no range check, so zero and negative numbers are
        /// accepted.
        /// </summary>
        private int _estagioEgs;

        public decimal PressaoInicial
        {
            get { return _pressaoInicial; }
            set
            {
                if (_pressaoInicial == value)
                    return;

                _pressaoInicial = value;
                RaisePropertyChanged(() => PressaoInicial);
            }
        }

        public decimal PressaoFinal
        {
            get { return _pressaoFinal; }
            set
            {
                if (_pressaoFinal == value)
                    return;

                _pressaoFinal = value;
                RaisePropertyChanged(() => PressaoFinal);
            }
        }

        public decimal Tempo
        {
            get { return _tempo; }
            set
            {
                if (_tempo == value)
                    return;

                _tempo = value;
                RaisePropertyChanged(() => Tempo);
            }
        }

        public ushort Rpm
        {
            get { return _rpm; }
            set
            {
                if (_rpm == value)
                    return;

                _rpm = value;
                RaisePropertyChanged(() => Rpm);
            }
        }

        public ushort Velocidade
        {
            get { return _velocidade; }
            set
            {
                if (_velocidade == value)
                    return;

                _velocidade = value;
                RaisePropertyChanged(() => Velocidade);
            }
        }

        public int EstagioEgs
        {
            get { return _estagioEgs; }
            set
            {
                if (_estagioEgs == value)
                    return;

                _estagioEgs = value;
                RaisePropertyChanged(() => EstagioEgs);
            }
        }
    }
}
