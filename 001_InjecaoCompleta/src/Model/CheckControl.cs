/*
 * Holds CheckControl thresholds and reactions. These are Aviso limits for rotation, pressure,
 * engine temperature and an injector value; Alarme oil minimums; safety-mode and minimum-oil
 * rotations; and a fuel minimum pressure. Alongside them sit seven byte Acao settings, one per
 * alarm kind, and six decimal Delay values. All 22 properties share one setter pattern (compare,
 * return on equality, store, raise a change notification). None of them validates a range or links
 * one field to another.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CheckControl : ModelBase
    {
        /// <summary>
        /// Among the Aviso fields, AvisoExcessoRotacao is a ushort, AvisoInjetorAberto a byte, and
        /// the pressure and temperature ones decimal.
        /// </summary>
        private ushort _avisoExcessoRotacao;
        private decimal _avisoExcessoPressao;
        private decimal _avisoTemperaturaMotor;
        private byte _avisoInjetorAberto;
        /// <summary>
        /// There are two oil minimums, AlarmePressaoMinimaOleo and a separate
        /// AlarmePressaoMinimaOleoSRpm, each with its own Delay field below.
        /// </summary>
        private decimal _alarmePressaoMinimaOleo;
        private decimal _alarmePressaoMinimaOleoSRpm;
        /// <summary>
        /// The rotation thresholds are ushort, so they hold whole values 0–65535.
        /// </summary>
        private ushort _rotacaoModoSeguranca;
        private ushort _rotacaoMinimaOleo;
        private decimal _pressaoMinimaCombustivel;
        /// <summary>
        /// Seven Acao fields, one per alarm kind. Each is a plain byte, so any 0–255 code is stored
        /// without being checked against a list of actions.
        /// </summary>
        private byte _acaoAlarmePressaoCombustivel;
        private byte _acaoAlarmeExcessoPressao;
        private byte _acaoAlarmeExcessoTemperaturaMotor;
        private byte _acaoAlarmeInjetorAberto;
        private byte _acaoAlarmePressaoMinimaOleo;
        private byte _acaoAlarmeFaltaFase;
        private byte _acaoAlarmeExcessoRotacao;
        /// <summary>
        /// Six decimal Delay fields. The oil minimum has three (plain, SRpm and Partida), while
        /// fuel, engine temperature and excess pressure have one each.
        /// </summary>
        private decimal _delayPressaoMinimaOleo;
        private decimal _delayPressaoMinimaOleoSRpm;
        private decimal _delayPressaoMinimaOleoPartida;
        private decimal _delayPressaoMinimaCombustivel;
        private decimal _delayExcessoTemperaturaMotor;
        private decimal _delayExcessoPressao;

        public ushort AvisoExcessoRotacao
        {
            get { return _avisoExcessoRotacao; }
            set
            {
                // Ushort equality is exact, so reassigning the current limit returns silently.
                if (_avisoExcessoRotacao == value)
                    return;

                _avisoExcessoRotacao = value;
                RaisePropertyChanged(() => AvisoExcessoRotacao);
            }
        }

        public decimal AvisoExcessoPressao
        {
            get { return _avisoExcessoPressao; }
            set
            {
                // Decimal equality ignores scale, so 3.50 replacing 3.5 returns here and the
                // stored value keeps the 3.5 form.
                if (_avisoExcessoPressao == value)
                    return;

                _avisoExcessoPressao = value;
                RaisePropertyChanged(() => AvisoExcessoPressao);
            }
        }

        public decimal AvisoTemperaturaMotor
        {
            get { return _avisoTemperaturaMotor; }
            set
            {
                if (_avisoTemperaturaMotor == value)
                    return;

                _avisoTemperaturaMotor = value;
                RaisePropertyChanged(() => AvisoTemperaturaMotor);
            }
        }

        public byte AvisoInjetorAberto
        {
            get { return _avisoInjetorAberto; }
            set
            {
                // Unlike the other Aviso values, AvisoInjetorAberto is a byte, which limits it to
                // whole numbers 0–255.
                if (_avisoInjetorAberto == value)
                    return;

                _avisoInjetorAberto = value;
                RaisePropertyChanged(() => AvisoInjetorAberto);
            }
        }

        public decimal AlarmePressaoMinimaOleo
        {
            get { return _alarmePressaoMinimaOleo; }
            set
            {
                // Comparison is on decimal value, so 0 and 0.0 count as equal and raise nothing.
                if (_alarmePressaoMinimaOleo == value)
                    return;

                _alarmePressaoMinimaOleo = value;
                RaisePropertyChanged(() => AlarmePressaoMinimaOleo);
            }
        }

        /// <summary>
        /// This value is independent of AlarmePressaoMinimaOleo; setting one never notifies for the
        /// other.
        /// </summary>
        public decimal AlarmePressaoMinimaOleoSRpm
        {
            get { return _alarmePressaoMinimaOleoSRpm; }
            set
            {
                if (_alarmePressaoMinimaOleoSRpm == value)
                    return;

                _alarmePressaoMinimaOleoSRpm = value;
                RaisePropertyChanged(() => AlarmePressaoMinimaOleoSRpm);
            }
        }

        /// <summary>
        /// No relation to AvisoExcessoRotacao is enforced, so RotacaoModoSeguranca may be set above
        /// or below it.
        /// </summary>
        public ushort RotacaoModoSeguranca
        {
            get { return _rotacaoModoSeguranca; }
            set
            {
                if (_rotacaoModoSeguranca == value)
                    return;

                _rotacaoModoSeguranca = value;
                RaisePropertyChanged(() => RotacaoModoSeguranca);
            }
        }

        public ushort RotacaoMinimaOleo
        {
            get { return _rotacaoMinimaOleo; }
            set
            {
                if (_rotacaoMinimaOleo == value)
                    return;

                _rotacaoMinimaOleo = value;
                RaisePropertyChanged(() => RotacaoMinimaOleo);
            }
        }

        /// <summary>
        /// PressaoMinimaCombustivel is the only fuel threshold; its Acao and Delay are set through
        /// separate properties.
        /// </summary>
        public decimal PressaoMinimaCombustivel
        {
            get { return _pressaoMinimaCombustivel; }
            set
            {
                if (_pressaoMinimaCombustivel == value)
                    return;

                _pressaoMinimaCombustivel = value;
                RaisePropertyChanged(() => PressaoMinimaCombustivel);
            }
        }

        public byte AcaoAlarmePressaoCombustivel
        {
            get { return _acaoAlarmePressaoCombustivel; }
            set
            {
                // Each Acao setter stores whatever byte it receives, so an unknown code is kept
                // and notified like any other.
                if (_acaoAlarmePressaoCombustivel == value)
                    return;

                _acaoAlarmePressaoCombustivel = value;
                RaisePropertyChanged(() => AcaoAlarmePressaoCombustivel);
            }
        }

        public byte AcaoAlarmeExcessoPressao
        {
            get { return _acaoAlarmeExcessoPressao; }
            set
            {
                if (_acaoAlarmeExcessoPressao == value)
                    return;

                _acaoAlarmeExcessoPressao = value;
                RaisePropertyChanged(() => AcaoAlarmeExcessoPressao);
            }
        }

        public byte AcaoAlarmeExcessoTemperaturaMotor
        {
            get { return _acaoAlarmeExcessoTemperaturaMotor; }
            set
            {
                if (_acaoAlarmeExcessoTemperaturaMotor == value)
                    return;

                _acaoAlarmeExcessoTemperaturaMotor = value;
                RaisePropertyChanged(() => AcaoAlarmeExcessoTemperaturaMotor);
            }
        }

        /// <summary>
        /// AcaoAlarmeInjetorAberto pairs by name with AvisoInjetorAberto, but the class never reads
        /// one when setting the other.
        /// </summary>
        public byte AcaoAlarmeInjetorAberto
        {
            get { return _acaoAlarmeInjetorAberto; }
            set
            {
                if (_acaoAlarmeInjetorAberto == value)
                    return;

                _acaoAlarmeInjetorAberto = value;
                RaisePropertyChanged(() => AcaoAlarmeInjetorAberto);
            }
        }

        public byte AcaoAlarmePressaoMinimaOleo
        {
            get { return _acaoAlarmePressaoMinimaOleo; }
            set
            {
                if (_acaoAlarmePressaoMinimaOleo == value)
                    return;

                _acaoAlarmePressaoMinimaOleo = value;
                RaisePropertyChanged(() => AcaoAlarmePressaoMinimaOleo);
            }
        }

        /// <summary>
        /// AcaoAlarmeFaltaFase has no matching Aviso or Delay field in this class.
        /// </summary>
        public byte AcaoAlarmeFaltaFase
        {
            get { return _acaoAlarmeFaltaFase; }
            set
            {
                if (_acaoAlarmeFaltaFase == value)
                    return;

                _acaoAlarmeFaltaFase = value;
                RaisePropertyChanged(() => AcaoAlarmeFaltaFase);
            }
        }

        public byte AcaoAlarmeExcessoRotacao
        {
            get { return _acaoAlarmeExcessoRotacao; }
            set
            {
                if (_acaoAlarmeExcessoRotacao == value)
                    return;

                _acaoAlarmeExcessoRotacao = value;
                RaisePropertyChanged(() => AcaoAlarmeExcessoRotacao);
            }
        }

        /// <summary>
        /// Delay values are decimal, so fractional delays such as 0.5 are kept exactly; negative
        /// values are not rejected here.
        /// </summary>
        public decimal DelayPressaoMinimaOleo
        {
            get { return _delayPressaoMinimaOleo; }
            set
            {
                if (_delayPressaoMinimaOleo == value)
                    return;

                _delayPressaoMinimaOleo = value;
                RaisePropertyChanged(() => DelayPressaoMinimaOleo);
            }
        }

        public decimal DelayPressaoMinimaOleoSRpm
        {
            get { return _delayPressaoMinimaOleoSRpm; }
            set
            {
                if (_delayPressaoMinimaOleoSRpm == value)
                    return;

                _delayPressaoMinimaOleoSRpm = value;
                RaisePropertyChanged(() => DelayPressaoMinimaOleoSRpm);
            }
        }

        public decimal DelayPressaoMinimaOleoPartida
        {
            get { return _delayPressaoMinimaOleoPartida; }
            set
            {
                // Partida is a third oil-minimum delay, separate from DelayPressaoMinimaOleo and
                // the SRpm one.
                if (_delayPressaoMinimaOleoPartida == value)
                    return;

                _delayPressaoMinimaOleoPartida = value;
                RaisePropertyChanged(() => DelayPressaoMinimaOleoPartida);
            }
        }

        public decimal DelayPressaoMinimaCombustivel
        {
            get { return _delayPressaoMinimaCombustivel; }
            set
            {
                // This delay pairs by name with PressaoMinimaCombustivel and
                // AcaoAlarmePressaoCombustivel, yet changing it raises a notification only for
                // itself.
                if (_delayPressaoMinimaCombustivel == value)
                    return;

                _delayPressaoMinimaCombustivel = value;
                RaisePropertyChanged(() => DelayPressaoMinimaCombustivel);
            }
        }

        public decimal DelayExcessoTemperaturaMotor
        {
            get { return _delayExcessoTemperaturaMotor; }
            set
            {
                if (_delayExcessoTemperaturaMotor == value)
                    return;

                _delayExcessoTemperaturaMotor = value;
                RaisePropertyChanged(() => DelayExcessoTemperaturaMotor);
            }
        }

        public decimal DelayExcessoPressao
        {
            get { return _delayExcessoPressao; }
            set
            {
                // This is the last Delay. Like every setter here it skips equal values, so writing
                // all fields back unchanged raises no notifications.
                if (_delayExcessoPressao == value)
                    return;

                _delayExcessoPressao = value;
                RaisePropertyChanged(() => DelayExcessoPressao);
            }
        }
    }
}
