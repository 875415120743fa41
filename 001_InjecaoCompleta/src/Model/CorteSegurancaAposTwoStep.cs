/*
 * Holds four decimal settings and one bool, each with a setter that skips equal values and
 * otherwise stores the value and raises a property-change notification. AlvoMap is the only field
 * that starts from a shared static default.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorteSegurancaAposTwoStep : ModelBase
    {
        /// <summary>
        /// Because it is static readonly, every new instance's _alvoMap begins at this same fixed
        /// value.
        /// </summary>
        public static readonly decimal DefaultAlvoMap = 0m;

        /// <summary>
        /// The decimals DesligarMotorAposTwoStep, AlvoTps, AlvoMap and AlvoTempo compare
        /// numerically in their setters: with 2.5 stored, writing 2.50 is ignored.
        /// </summary>
        private decimal _desligarMotorAposTwoStep;
        private decimal _alvoTps;
        private decimal _alvoMap = DefaultAlvoMap;
        private decimal _alvoTempo;
        /// <summary>
        /// The bool field starts false until it is set.
        /// </summary>
        private bool _acionarComReducaoDaCarga;

        public decimal DesligarMotorAposTwoStep
        {
            get { return _desligarMotorAposTwoStep; }
            set
            {
                if (_desligarMotorAposTwoStep == value)
                    return;

                _desligarMotorAposTwoStep = value;
                RaisePropertyChanged(() => DesligarMotorAposTwoStep);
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
                // Assigning the bool it already holds returns here, so only an actual flip
                // notifies listeners.
                if (_acionarComReducaoDaCarga == value)
                    return;

                _acionarComReducaoDaCarga = value;
                RaisePropertyChanged(() => AcionarComReducaoDaCarga);
            }
        }
    }
}
