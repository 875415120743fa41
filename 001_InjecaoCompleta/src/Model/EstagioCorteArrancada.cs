/*
 * Describes one cut stage with a decimal time, the current and earlier rpm as ushort, decimal
 * Ponto and AberturaBE values, and a signed enrichment and cut percentage. Each setter returns
 * when the new value equals the stored one, and otherwise stores it and calls
 * RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioCorteArrancada : ModelBase
    {
        /// <summary>
        /// Decimal equality ignores scale, so setting 1.50 over a stored 1.5 returns early.
        /// </summary>
        private decimal _tempo;
        private ushort _rpm;
        /// <summary>
        /// RpmAntes and Rpm are separate ushorts, 0 to 65535. No setter orders them, so either may
        /// be larger.
        /// </summary>
        private ushort _rpmAntes;
        private decimal _ponto;
        /// <summary>
        /// Enriquecimento and PorcentagemCorte are sbyte, -128 to 127, so negative values are
        /// allowed. An int of 130 cast unchecked becomes -126.
        /// </summary>
        private sbyte _enriquecimento;
        private sbyte _porcentagemCorte;
        /// <summary>
        /// AberturaBE is decimal and unbounded here, so any value is stored as given.
        /// </summary>
        private decimal _aberturaBE;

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

        public ushort RpmAntes
        {
            get { return _rpmAntes; }
            set
            {
                if (_rpmAntes == value)
                    return;

                _rpmAntes = value;
                RaisePropertyChanged(() => RpmAntes);
            }
        }

        public decimal Ponto
        {
            get { return _ponto; }
            set
            {
                if (_ponto == value)
                    return;

                _ponto = value;
                RaisePropertyChanged(() => Ponto);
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

        public sbyte PorcentagemCorte
        {
            get { return _porcentagemCorte; }
            set
            {
                if (_porcentagemCorte == value)
                    return;

                _porcentagemCorte = value;
                RaisePropertyChanged(() => PorcentagemCorte);
            }
        }

        public decimal AberturaBE
        {
            get { return _aberturaBE; }
            set
            {
                if (_aberturaBE == value)
                    return;

                _aberturaBE = value;
                RaisePropertyChanged(() => AberturaBE);
            }
        }
    }
}
