/*
 * Holds six decimal settings and one bool, each stored in a private field whose setter returns on
 * an equal value and otherwise stores the value and raises a property-change notification. It has
 * the same AlvoTps, AlvoMap, AlvoTempo and AcionarComReducaoDaCarga members and the same AlvoMap
 * default pattern as CorteSegurancaAposTwoStep, but with its own default field. AjusteBooster
 * holds one instance.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class AcionamentoParaquedas : ModelBase
    {
        /// <summary>
        /// This fixed shared starting value for _alvoMap is independent of
        /// CorteSegurancaAposTwoStep.DefaultAlvoMap.
        /// </summary>
        public static readonly decimal DefaultAlvoMap = 0m;

        /// <summary>
        /// AcionamentoApos, AcionarAcima and Duracao have no range checks in their setters, so
        /// negative values and any ordering between them are accepted.
        /// </summary>
        private decimal _acionamentoApos;
        private decimal _acionarAcima;
        private decimal _duracao;
        private decimal _alvoTps;
        /// <summary>
        /// Initialized from DefaultAlvoMap when an instance is constructed.
        /// </summary>
        private decimal _alvoMap = DefaultAlvoMap;
        private decimal _alvoTempo;
        private bool _acionarComReducaoDaCarga;

        public decimal AcionamentoApos
        {
            get { return _acionamentoApos; }
            set
            {
                // Decimal equality is numeric, so with 1.5 stored, writing 1.50 returns here
                // without notifying.
                if (_acionamentoApos == value)
                    return;

                _acionamentoApos = value;
                RaisePropertyChanged(() => AcionamentoApos);
            }
        }

        public decimal AcionarAcima
        {
            get { return _acionarAcima; }
            set
            {
                if (_acionarAcima == value)
                    return;

                _acionarAcima = value;
                RaisePropertyChanged(() => AcionarAcima);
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

        public decimal AlvoTps
        {
            get { return _alvoTps; }
            set
            {
                if (_alvoTps == value)
                    return;

                _alvoTps = value;
                RaisePropertyChanged(() => AlvoTps);
            }
        }

        public decimal AlvoMap
        {
            get { return _alvoMap; }
            set
            {
                if (_alvoMap == value)
                    return;

                _alvoMap = value;
                RaisePropertyChanged(() => AlvoMap);
            }
        }

        public decimal AlvoTempo
        {
            get { return _alvoTempo; }
            set
            {
                if (_alvoTempo == value)
                    return;

                _alvoTempo = value;
                RaisePropertyChanged(() => AlvoTempo);
            }
        }

        public bool AcionarComReducaoDaCarga
        {
            get { return _acionarComReducaoDaCarga; }
            set
            {
                // Only a real change of the bool reaches RaisePropertyChanged.
                if (_acionarComReducaoDaCarga == value)
                    return;

                _acionarComReducaoDaCarga = value;
                RaisePropertyChanged(() => AcionarComReducaoDaCarga);
            }
        }
    }
}
