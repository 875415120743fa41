/*
 * Describes one speed-control stage: target and earlier speeds as ushort, decimal Tempo, Ponto and
 * FechamentoBE values, and a signed-byte cut percentage and correction. Every property uses the
 * same guard, returning when the value is unchanged and otherwise storing it and calling
 * RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioControleVelocidade : ModelBase
    {
        private ushort _velocidade;
        private decimal _tempo;
        private decimal _ponto;
        /// <summary>
        /// VelocidadeAntes is a separate ushort, and no setter relates it to Velocidade, so either
        /// may be larger.
        /// </summary>
        private ushort _velocidadeAntes;
        /// <summary>
        /// PorcentagemCorte and Correcao are sbyte, -128 to 127, so negative values are accepted
        /// and a percentage above 127 cannot be stored. An int of 150 cast unchecked becomes -106.
        /// </summary>
        private sbyte _porcentagemCorte;
        private sbyte _correcao;
        /// <summary>
        /// FechamentoBE is decimal with no bounds check, so it keeps whatever fraction or sign is
        /// given.
        /// </summary>
        private decimal _fechamentoBE;

        public ushort Velocidade
        {
            get { return _velocidade; }
            set
            {
                // Because of this guard, setting the same speed twice calls RaisePropertyChanged
                // only for the first change.
                if (_velocidade == value)
                    return;

                _velocidade = value;
                RaisePropertyChanged(() => Velocidade);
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

        public ushort VelocidadeAntes
        {
            get { return _velocidadeAntes; }
            set
            {
                if (_velocidadeAntes == value)
                    return;

                _velocidadeAntes = value;
                RaisePropertyChanged(() => VelocidadeAntes);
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

        public sbyte Correcao
        {
            get { return _correcao; }
            set
            {
                if (_correcao == value)
                    return;

                _correcao = value;
                RaisePropertyChanged(() => Correcao);
            }
        }

        public decimal FechamentoBE
        {
            get { return _fechamentoBE; }
            set
            {
                if (_fechamentoBE == value)
                    return;

                _fechamentoBE = value;
                RaisePropertyChanged(() => FechamentoBE);
            }
        }
    }
}
