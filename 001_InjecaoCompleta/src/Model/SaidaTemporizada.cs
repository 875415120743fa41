/*
 * A serializable ModelBase object holding the settings of one timed output: the selected
 * SaidaTemporizadaOptions value, four decimal quantities (Delay, Duracao and the Alvo values) and
 * two boolean flags. Each setter returns early when the value is unchanged, so
 * RaisePropertyChanged fires only on real changes. AlvoMap alone takes its starting value from a
 * shared static field.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class SaidaTemporizada : ModelBase
    {
        /// <summary>
        /// The starting value for AlvoMap in every new instance. Because it is static readonly
        /// rather than const, other assemblies read it at run time instead of compiling a copy in.
        /// </summary>
        public static readonly decimal DefaultAlvoMap = 0m;

        /// <summary>
        /// The option starts at the enum's zero value until a caller sets it.
        /// </summary>
        private SaidaTemporizadaOptions _saidaTemporizadaOption;
        private decimal _delay;
        private decimal _duracao;
        private decimal _alvoTps;
        /// <summary>
        /// Only this field has an explicit initializer; the other decimals start at 0 by language
        /// default.
        /// </summary>
        private decimal _alvoMap = DefaultAlvoMap;
        private decimal _alvoTempo;
        private bool _acionarComReducaoDaCarga;
        private bool _acionamentoInvertido;

        public SaidaTemporizadaOptions SaidaTemporizadaOption
        {
            get { return _saidaTemporizadaOption; }
            set
            {
                if (_saidaTemporizadaOption == value)
                    return;

                _saidaTemporizadaOption = value;
                RaisePropertyChanged(() => SaidaTemporizadaOption);
            }
        }

        public decimal Delay
        {
            get { return _delay; }
            set
            {
                if (_delay == value)
                    return;

                _delay = value;
                RaisePropertyChanged(() => Delay);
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
                // The comparison is by decimal value, so 2.0 replacing 2 raises nothing.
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
                // For the flags, assigning true over true is ignored; only a flip raises a
                // notification.
                if (_acionarComReducaoDaCarga == value)
                    return;

                _acionarComReducaoDaCarga = value;
                RaisePropertyChanged(() => AcionarComReducaoDaCarga);
            }
        }

        public bool AcionamentoInvertido
        {
            get { return _acionamentoInvertido; }
            set
            {
                if (_acionamentoInvertido == value)
                    return;

                _acionamentoInvertido = value;
                RaisePropertyChanged(() => AcionamentoInvertido);
            }
        }
    }
}
