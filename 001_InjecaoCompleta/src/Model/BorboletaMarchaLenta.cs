/*
 * Holds BorboletaMarchaLenta settings. These are a control mode, byte opening and closing times,
 * decimal AberturaMaxima and FechamentoMaximo, and air-conditioning and MotorFrio corrections. Two
 * parallel Frio and Quente groups each hold an RPM, a minimum position, a start position and an
 * engine temperature. An IMapa over OperableTPS, RPM and RPM completes the set. All properties
 * share the same setter pattern (equality check, store, change notification), and none validates
 * ranges or relations between fields.
 */
using System;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class BorboletaMarchaLenta : ModelBase
    {
        /// <summary>
        /// Typed as ModoControleMarchaLenta, the mode holds that enum's zero value on a new
        /// instance until set.
        /// </summary>
        private ModoControleMarchaLenta _modo;
        /// <summary>
        /// TempoAbertura, TempoFechamento, EnriquecimentoArCondicionado and
        /// TPSDesativaArCondicionado are bytes, so each accepts only whole values 0–255.
        /// </summary>
        private byte _tempoAbertura;
        private byte _tempoFechamento;
        private decimal _aberturaMaxima;
        private decimal _fechamentoMaximo;
        private decimal _correcaoArCondicionado;
        private decimal _correcaoMotorFrio;
        private byte _enriquecimentoArCondicionado;
        private byte _tPSDesativaArCondicionado;
        /// <summary>
        /// The Frio fields here and the Quente fields below mirror each other: one ushort RPM plus
        /// three decimals for minimum position, start position and engine temperature.
        /// </summary>
        private ushort _rPMFrio;
        private decimal _posicaoMinimaFrio;
        private decimal _posicaoPartidaFrio;
        private decimal _temperaturaMotorFrio;
        private ushort _rPMQuente;
        private decimal _posicaoMinimaQuente;
        private decimal _posicaoPartidaQuente;
        private decimal _temperaturaMotorQuente;
        /// <summary>
        /// This field stays null until assigned, because this class never builds a map.
        /// </summary>
        private IMapa<OperableTPS, RPM, RPM> _mapaLenta;

        public ModoControleMarchaLenta Modo
        {
            get { return _modo; }
            set
            {
                // Enums compare by underlying value, so reassigning the current mode returns
                // without notifying.
                if (_modo == value)
                    return;

                _modo = value;
                RaisePropertyChanged(() => Modo);
            }
        }

        /// <summary>
        /// TempoAbertura and TempoFechamento are independent: setting one never notifies for the
        /// other.
        /// </summary>
        public byte TempoAbertura
        {
            get { return _tempoAbertura; }
            set
            {
                if (_tempoAbertura == value)
                    return;

                _tempoAbertura = value;
                RaisePropertyChanged(() => TempoAbertura);
            }
        }

        public byte TempoFechamento
        {
            get { return _tempoFechamento; }
            set
            {
                if (_tempoFechamento == value)
                    return;

                _tempoFechamento = value;
                RaisePropertyChanged(() => TempoFechamento);
            }
        }

        public decimal AberturaMaxima
        {
            get { return _aberturaMaxima; }
            set
            {
                // Decimal equality ignores scale, so 25.0 replacing 25 is treated as unchanged and
                // the stored value keeps its old form.
                if (_aberturaMaxima == value)
                    return;

                _aberturaMaxima = value;
                RaisePropertyChanged(() => AberturaMaxima);
            }
        }

        public decimal FechamentoMaximo
        {
            get { return _fechamentoMaximo; }
            set
            {
                if (_fechamentoMaximo == value)
                    return;

                _fechamentoMaximo = value;
                RaisePropertyChanged(() => FechamentoMaximo);
            }
        }

        /// <summary>
        /// CorrecaoArCondicionado and CorrecaoMotorFrio are decimal, so they can keep fractional
        /// corrections that the byte fields cannot.
        /// </summary>
        public decimal CorrecaoArCondicionado
        {
            get { return _correcaoArCondicionado; }
            set
            {
                if (_correcaoArCondicionado == value)
                    return;

                _correcaoArCondicionado = value;
                RaisePropertyChanged(() => CorrecaoArCondicionado);
            }
        }

        public decimal CorrecaoMotorFrio
        {
            get { return _correcaoMotorFrio; }
            set
            {
                if (_correcaoMotorFrio == value)
                    return;

                _correcaoMotorFrio = value;
                RaisePropertyChanged(() => CorrecaoMotorFrio);
            }
        }

        /// <summary>
        /// EnriquecimentoArCondicionado is a byte while CorrecaoArCondicionado is decimal, so this
        /// one holds no fractions.
        /// </summary>
        public byte EnriquecimentoArCondicionado
        {
            get { return _enriquecimentoArCondicionado; }
            set
            {
                if (_enriquecimentoArCondicionado == value)
                    return;

                _enriquecimentoArCondicionado = value;
                RaisePropertyChanged(() => EnriquecimentoArCondicionado);
            }
        }

        public byte TPSDesativaArCondicionado
        {
            get { return _tPSDesativaArCondicionado; }
            set
            {
                if (_tPSDesativaArCondicionado == value)
                    return;

                _tPSDesativaArCondicionado = value;
                RaisePropertyChanged(() => TPSDesativaArCondicionado);
            }
        }

        /// <summary>
        /// As a ushort, RPMFrio stays within 0–65535; RPMQuente below uses the same type.
        /// </summary>
        public ushort RPMFrio
        {
            get { return _rPMFrio; }
            set
            {
                if (_rPMFrio == value)
                    return;

                _rPMFrio = value;
                RaisePropertyChanged(() => RPMFrio);
            }
        }

        public decimal PosicaoMinimaFrio
        {
            get { return _posicaoMinimaFrio; }
            set
            {
                if (_posicaoMinimaFrio == value)
                    return;

                _posicaoMinimaFrio = value;
                RaisePropertyChanged(() => PosicaoMinimaFrio);
            }
        }

        public decimal PosicaoPartidaFrio
        {
            get { return _posicaoPartidaFrio; }
            set
            {
                if (_posicaoPartidaFrio == value)
                    return;

                _posicaoPartidaFrio = value;
                RaisePropertyChanged(() => PosicaoPartidaFrio);
            }
        }

        /// <summary>
        /// No ordering is enforced between TemperaturaMotorFrio and TemperaturaMotorQuente, because
        /// each setter checks only its own field.
        /// </summary>
        public decimal TemperaturaMotorFrio
        {
            get { return _temperaturaMotorFrio; }
            set
            {
                if (_temperaturaMotorFrio == value)
                    return;

                _temperaturaMotorFrio = value;
                RaisePropertyChanged(() => TemperaturaMotorFrio);
            }
        }

        /// <summary>
        /// RPMQuente mirrors RPMFrio, with the same ushort range and the same equality guard.
        /// </summary>
        public ushort RPMQuente
        {
            get { return _rPMQuente; }
            set
            {
                if (_rPMQuente == value)
                    return;

                _rPMQuente = value;
                RaisePropertyChanged(() => RPMQuente);
            }
        }

        /// <summary>
        /// The Quente positions are decimal like the Frio ones and use the same value-based
        /// equality check.
        /// </summary>
        public decimal PosicaoMinimaQuente
        {
            get { return _posicaoMinimaQuente; }
            set
            {
                if (_posicaoMinimaQuente == value)
                    return;

                _posicaoMinimaQuente = value;
                RaisePropertyChanged(() => PosicaoMinimaQuente);
            }
        }

        public decimal PosicaoPartidaQuente
        {
            get { return _posicaoPartidaQuente; }
            set
            {
                if (_posicaoPartidaQuente == value)
                    return;

                _posicaoPartidaQuente = value;
                RaisePropertyChanged(() => PosicaoPartidaQuente);
            }
        }

        public decimal TemperaturaMotorQuente
        {
            get { return _temperaturaMotorQuente; }
            set
            {
                if (_temperaturaMotorQuente == value)
                    return;

                _temperaturaMotorQuente = value;
                RaisePropertyChanged(() => TemperaturaMotorQuente);
            }
        }

        public IMapa<OperableTPS, RPM, RPM> MapaLenta
        {
            get { return _mapaLenta; }
            set
            {
                // The interface-typed field compares by reference. Assigning a new map object
                // notifies even if its contents are equal, and changes made inside the current map
                // raise nothing here.
                if (_mapaLenta == value)
                    return;

                _mapaLenta = value;
                RaisePropertyChanged(() => MapaLenta);
            }
        }
    }
}
