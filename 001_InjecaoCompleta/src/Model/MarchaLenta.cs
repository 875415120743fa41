/*
 * Holds a serializable set of numeric, enum and boolean settings, each with its own minimum,
 * maximum and default constants. Every property setter follows the same path: return if the value
 * is unchanged, store it in the backing field, pass it to a ModelBase validation helper
 * (ValidateRange or ValidateEnum) where one is called, then raise a property-changed notification.
 * Two temperature limits are computed from InjecaoCompletaSettings at type initialization instead
 * of being constants. The eight-argument constructor routes its inputs through the same setters,
 * while the remaining properties keep their field initializers.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class MarchaLenta : ModelBase
    {
        /// <summary>
        /// Decimal limits are static readonly fields rather than constants; TempoAcionamentoPartida
        /// spans 0 to 25.5 and AtuacaoPontoMaximo 0 to 10, each defaulting to 0.
        /// </summary>
        public static readonly decimal DefaultTempoAcionamentoPartida = 0m;
        public static readonly decimal MinimoTempoAcionamentoPartida = 0m;
        public static readonly decimal MaximoTempoAcionamentoPartida = 25.5m;
        /// <summary>
        /// The activation temperature bounds are computed once, when the type is first initialized,
        /// by passing -20 and 180 to GetTemperature on the default settings; later changes to those
        /// settings do not update these readonly fields.
        /// </summary>
        public static readonly decimal MinimoTemperaturaAtivacao = Settings.InjecaoCompletaSettings.Default.GetTemperature(-20);
        public static readonly decimal MaximoTemperaturaAtivacao = Settings.InjecaoCompletaSettings.Default.GetTemperature(180);
        /// <summary>
        /// Static initializers run in textual order, so this line must stay below
        /// MinimoTemperaturaAtivacao; moved above it, the default would read the minimum as 0
        /// before it is computed.
        /// </summary>
        public static readonly decimal DefaultTemperaturaAtivacao = MinimoTemperaturaAtivacao;
        public static readonly decimal DefaultAtuacaoPontoMaximo = 0m;
        public static readonly decimal MinimoAtuacaoPontoMaximo = 0m;
        public static readonly decimal MaximoAtuacaoPontoMaximo = 10m;

        /// <summary>
        /// No initializer, so the mode starts as the enum's zero value until the constructor or the
        /// setter assigns one.
        /// </summary>
        private ModoFuncionamentoMotorPasso _motorPassoModoFuncionamento;

        /// <summary>
        /// These limits span the whole byte range, so every byte already lies within them, and the
        /// matching setter makes no range call.
        /// </summary>
        public const byte MinMotorPassoPosicaoInicial = 0;
        public const byte MaxMotorPassoPosicaoInicial = 255;
        public const byte DefMotorPassoPosicaoInicial = 0;
        private byte _motorPassoPosicaoInicial;

        public const byte DefMotorPassoAbrirPartida = 0;
        public const byte MinMotorPassoAbrirPartida = 0;
        public const byte MaxMotorPassoAbrirPartida = 50;
        private byte _motorPassoAbrirPartida;

        public const byte DefMotorPassoAbrirLenta = 0;
        public const byte MinMotorPassoAbrirLenta = 0;
        public const byte MaxMotorPassoAbrirLenta = 50;
        private byte _motorPassoAbrirLenta;

        public const byte DefMotorPassoEnriquecimento = 0;
        public const byte MinMotorPassoEnriquecimento = 0;
        public const byte MaxMotorPassoEnriquecimento = 100;
        private byte _motorPassoEnriquecimento;

        public const byte DefaultMotorPassoVelocidadeMaxima = 0;
        public const byte MinimoMotorPassoVelocidadeMaxima = 10;
        public const byte MaximoMotorPassoVelocidadeMaxima = 100;
        private byte _motorPassoVelocidadeMaxima;

        public const byte DefMotorPassoAbrirAC = 0;
        public const byte MinMotorPassoAbrirAC = 0;
        public const byte MaxMotorPassoAbrirAC = 50;
        private byte _motorPassoAbrirAC;

        public const byte DefMotorPassoAbrirTpsAlto = 0;
        public const byte MinMotorPassoAbrirTpsAlto = 0;
        public const byte MaxMotorPassoAbrirTpsAlto = 50;
        private byte _motorPassoAbrirTpsAlto;

        public const byte DefMotorPassoAbrirFrio = 0;
        public const byte MinMotorPassoAbrirFrio = 0;
        public const byte MaxMotorPassoAbrirFrio = 50;
        private byte _motorPassoAbrirFrio;

        public const byte MinimoTpsMotorPasso = 0;
        public const byte MaximoTpsMotorPasso = 100;

        public const byte DefaultTpsMotorPasso = 80;
        /// <summary>
        /// Initialized to its default of 80 so a parameterless instance already holds a value
        /// inside 0 to 100.
        /// </summary>
        private byte _tpsMotorPasso = DefaultTpsMotorPasso;

        private decimal _tempoAcionamentoPartida;
        /// <summary>
        /// Starts at the settings-derived default, which equals the computed minimum temperature.
        /// </summary>
        private decimal _temperaturaAtivacao = DefaultTemperaturaAtivacao;


        /// <summary>
        /// Each argument is assigned through its property, so it goes through the same
        /// unchanged-value check, validation and notification as a later edit. An argument equal to
        /// the field's starting value, such as intervaloRetesteRotacao of 1 against its initializer
        /// of 1, makes the setter return early, so no validation or notification happens for it.
        /// Properties not taken here, such as RPMAtivacao and the motor-step opening amounts, keep
        /// their field initializers.
        /// </summary>
        public MarchaLenta(ModoFuncionamentoMotorPasso modoFuncionamento,
                           byte velocidadeMaxima,
                           decimal tempoAcionamentoPartida,
                           decimal temperaturaAtivacao,
                           byte intervaloRetesteRotacao,
                           byte enriquecimento,
                           decimal atuacaoPontoMaximo,
                           bool arCondicionadoAtivado)
        {
            MotorPassoModoFuncionamento = modoFuncionamento;
            MotorPassoVelocidadeMaxima = velocidadeMaxima;
            TempoAcionamentoPartida = tempoAcionamentoPartida;
            TemperaturaAtivacao = temperaturaAtivacao;
            IntervaloRetesteRotacao = intervaloRetesteRotacao;
            Enriquecimento = enriquecimento;
            AtuacaoPontoMaximo = atuacaoPontoMaximo;
            ArCondicionadoAtivado = arCondicionadoAtivado;
        }

        /// <summary>
        /// Leaves every field at its initializer or the type's zero value, for example
        /// TpsMotorPasso 80, RPMAtivacao 600 and RpmArCondicionado 300.
        /// </summary>
        public MarchaLenta()
        {
        }

        public ModoFuncionamentoMotorPasso MotorPassoModoFuncionamento
        {
            get { return _motorPassoModoFuncionamento; }
            set
            {
                // Returning on an equal value keeps a repeated assignment from being validated
                // again and from raising another change notification.
                if (_motorPassoModoFuncionamento == value)
                    return;

                // The field is stored before ValidateEnum runs, so the setter itself does not
                // refuse a value; the helper sees it only after the store.
                _motorPassoModoFuncionamento = value;

                ValidateEnum(() => MotorPassoModoFuncionamento, value);
                RaisePropertyChanged(() => MotorPassoModoFuncionamento);
            }
        }

        /// <summary>
        /// Unlike the neighbouring motor-step properties, this setter has no range call; the
        /// full-byte limits above leave no byte outside them.
        /// </summary>
        public byte MotorPassoPosicaoInicial
        {
            get { return _motorPassoPosicaoInicial; }
            set
            {
                if (_motorPassoPosicaoInicial == value)
                    return;

                _motorPassoPosicaoInicial = value;
                // This and several other setters pass the property name as a string instead of a
                // lambda, so renaming the property requires updating the string to keep listeners
                // matching.
                RaisePropertyChanged("MotorPassoPosicaoInicial");
            }
        }

        public byte MotorPassoAbrirPartida
        {
            get { return _motorPassoAbrirPartida; }
            set
            {
                if (_motorPassoAbrirPartida == value)
                    return;

                // Storing before ValidateRange means an out-of-range value such as 60, above the
                // maximum of 50, still reaches the field unless the helper changes it.
                _motorPassoAbrirPartida = value;

                ValidateRange(() => MotorPassoAbrirPartida, value, MinMotorPassoAbrirPartida, MaxMotorPassoAbrirPartida, DefMotorPassoAbrirPartida);
                RaisePropertyChanged("MotorPassoAbrirPartida");
            }
        }

        public byte MotorPassoAbrirLenta
        {
            get { return _motorPassoAbrirLenta; }
            set
            {
                if (_motorPassoAbrirLenta == value)
                    return;

                _motorPassoAbrirLenta = value;

                ValidateRange(() => MotorPassoAbrirLenta, value, MinMotorPassoAbrirLenta, MaxMotorPassoAbrirLenta, DefMotorPassoAbrirLenta);
                RaisePropertyChanged("MotorPassoAbrirLenta");
            }
        }

        public byte MotorPassoEnriquecimento
        {
            get { return _motorPassoEnriquecimento; }
            set
            {
                if (_motorPassoEnriquecimento == value)
                    return;

                _motorPassoEnriquecimento = value;

                ValidateRange(() => MotorPassoEnriquecimento, value, MinMotorPassoEnriquecimento, MaxMotorPassoEnriquecimento, DefMotorPassoEnriquecimento);
                RaisePropertyChanged("MotorPassoEnriquecimento");
            }
        }

        public byte MotorPassoVelocidadeMaxima
        {
            get { return _motorPassoVelocidadeMaxima; }
            set
            {
                if (_motorPassoVelocidadeMaxima == value)
                    return;

                _motorPassoVelocidadeMaxima = value;

                // The minimum passed here is 10, not 0 as for the other motor-step values, so a
                // value of 5 lies below the range handed to ValidateRange.
                ValidateRange(() => MotorPassoVelocidadeMaxima, value, MinimoMotorPassoVelocidadeMaxima, MaximoMotorPassoVelocidadeMaxima, DefaultMotorPassoVelocidadeMaxima);
                RaisePropertyChanged(() => MotorPassoVelocidadeMaxima);
            }
        }

        public byte MotorPassoAbrirAC
        {
            get { return _motorPassoAbrirAC; }
            set
            {
                if (_motorPassoAbrirAC == value)
                    return;

                _motorPassoAbrirAC = value;

                ValidateRange(() => MotorPassoAbrirAC, value, MinMotorPassoAbrirAC, MaxMotorPassoAbrirAC, DefMotorPassoAbrirAC);
                RaisePropertyChanged("MotorPassoAbrirAC");
            }
        }

        public byte MotorPassoAbrirTpsAlto
        {
            get { return _motorPassoAbrirTpsAlto; }
            set
            {
                if (_motorPassoAbrirTpsAlto == value)
                    return;

                _motorPassoAbrirTpsAlto = value;

                ValidateRange(() => MotorPassoAbrirTpsAlto, value, MinMotorPassoAbrirTpsAlto, MaxMotorPassoAbrirTpsAlto, DefMotorPassoAbrirTpsAlto);
                RaisePropertyChanged("MotorPassoAbrirTpsAlto");
            }
        }

        public byte MotorPassoAbrirFrio
        {
            get { return _motorPassoAbrirFrio; }
            set
            {
                if (_motorPassoAbrirFrio == value)
                    return;

                _motorPassoAbrirFrio = value;

                ValidateRange(() => MotorPassoAbrirFrio, value, MinMotorPassoAbrirFrio, MaxMotorPassoAbrirFrio, DefMotorPassoAbrirFrio);
                RaisePropertyChanged("MotorPassoAbrirFrio");
            }
        }

        public byte TpsMotorPasso
        {
            get { return _tpsMotorPasso; }
            set
            {
                if (_tpsMotorPasso == value)
                    return;

                _tpsMotorPasso = value;

                ValidateRange(() => TpsMotorPasso, value, MinimoTpsMotorPasso, MaximoTpsMotorPasso, DefaultTpsMotorPasso);
                // The lambda form of notification is checked by the compiler, so it stays in step
                // with a rename of the property.
                RaisePropertyChanged(() => TpsMotorPasso);
            }
        }

        public decimal TempoAcionamentoPartida
        {
            get { return _tempoAcionamentoPartida; }
            set
            {
                // Decimals are compared by value with ==, so 2.0m and 2m count as equal and
                // assigning one after the other returns early.
                if (value == _tempoAcionamentoPartida)
                    return;

                _tempoAcionamentoPartida = value;

                ValidateRange(() => TempoAcionamentoPartida, value, MinimoTempoAcionamentoPartida, MaximoTempoAcionamentoPartida, DefaultTempoAcionamentoPartida);
                RaisePropertyChanged(() => TempoAcionamentoPartida);
            }
        }

        public decimal TemperaturaAtivacao
        {
            get { return _temperaturaAtivacao; }
            set
            {
                if (value == _temperaturaAtivacao)
                    return;

                _temperaturaAtivacao = value;

                // Validated against the settings-derived bounds rather than literals, so the
                // accepted range follows whatever GetTemperature returned for -20 and 180.
                ValidateRange(() => TemperaturaAtivacao, value, MinimoTemperaturaAtivacao, MaximoTemperaturaAtivacao, DefaultTemperaturaAtivacao);
                RaisePropertyChanged(() => TemperaturaAtivacao);
            }
        }

        public const ushort DefaultRPMAtivacao = 600;
        public const ushort MinimoRPMAtivacao = 600;
        public const ushort MaximoRPMAtivacao = 2000;
        private ushort _rpmAtivacao = DefaultRPMAtivacao;

        /// <summary>
        /// Accepts 600 to 2000 and starts at 600, the minimum, so a new instance sits at the lower
        /// bound.
        /// </summary>
        public ushort RPMAtivacao
        {
            get { return _rpmAtivacao; }
            set
            {
                if (value == _rpmAtivacao)
                    return;

                _rpmAtivacao = value;

                ValidateRange(() => RPMAtivacao, value, MinimoRPMAtivacao, MaximoRPMAtivacao, DefaultRPMAtivacao);
                RaisePropertyChanged(() => RPMAtivacao);
            }
        }

        public const byte DefaultIntervaloRetesteRotacao = 1;
        public const byte MinimoIntervaloRetesteRotacao = 1;
        public const byte MaximoIntervaloRetesteRotacao = 255;
        private byte _intervaloRetesteRotacao = DefaultIntervaloRetesteRotacao;

        /// <summary>
        /// Starts at 1, its minimum; 0 is the only byte value below that minimum.
        /// </summary>
        public byte IntervaloRetesteRotacao
        {
            get { return _intervaloRetesteRotacao; }
            set
            {
                if (value == _intervaloRetesteRotacao)
                    return;

                _intervaloRetesteRotacao = value;

                ValidateRange(() => IntervaloRetesteRotacao, value, MinimoIntervaloRetesteRotacao, MaximoIntervaloRetesteRotacao, DefaultIntervaloRetesteRotacao);
                RaisePropertyChanged(() => IntervaloRetesteRotacao);
            }
        }

        public const byte DefaultEnriquecimento = 0;
        public const byte MinimoEnriquecimento = 0;
        public const byte MaximoEnriquecimento = 255;
        private byte _enriquecimento;

        /// <summary>
        /// Bounds are 0 and 255, the full byte range, yet this setter still calls ValidateRange,
        /// unlike MotorPassoPosicaoInicial.
        /// </summary>
        public byte Enriquecimento
        {
            get { return _enriquecimento; }
            set
            {
                if (value == _enriquecimento)
                    return;

                _enriquecimento = value;

                ValidateRange(() => Enriquecimento, value, MinimoEnriquecimento, MaximoEnriquecimento, DefaultEnriquecimento);
                RaisePropertyChanged(() => Enriquecimento);
            }
        }

        private decimal _atuacaoPontoMaximo;

        /// <summary>
        /// Range 0 to 10 as a decimal; a value like 10.5m is stored first and then passed to
        /// ValidateRange.
        /// </summary>
        public decimal AtuacaoPontoMaximo
        {
            get { return _atuacaoPontoMaximo; }
            set
            {
                if (value == _atuacaoPontoMaximo)
                    return;

                _atuacaoPontoMaximo = value;

                ValidateRange(() => AtuacaoPontoMaximo, value, MinimoAtuacaoPontoMaximo, MaximoAtuacaoPontoMaximo, DefaultAtuacaoPontoMaximo);
                RaisePropertyChanged(() => AtuacaoPontoMaximo);
            }
        }

        private bool _arCondicionadoAtivado;

        /// <summary>
        /// A bool has no range, so this setter only checks for a change and notifies.
        /// </summary>
        public bool ArCondicionadoAtivado
        {
            get { return _arCondicionadoAtivado; }
            set
            {
                if (value == _arCondicionadoAtivado)
                    return;

                _arCondicionadoAtivado = value;

                RaisePropertyChanged(() => ArCondicionadoAtivado);
            }
        }

        public const ushort DefaultRpmArCondicionado = 300;
        public const ushort MinimoRpmArCondicionado = 0;
        public const ushort MaximoRpmArCondicionado = 1000;
        private ushort _rpmArCondicionado = DefaultRpmArCondicionado;

        /// <summary>
        /// Accepts 0 to 1000 with a starting value of 300 from the field initializer; the
        /// constructor's arCondicionadoAtivado argument does not set this value.
        /// </summary>
        public ushort RpmArCondicionado
        {
            get { return _rpmArCondicionado; }
            set
            {
                if (value == _rpmArCondicionado)
                    return;

                _rpmArCondicionado = value;

                ValidateRange(() => RpmArCondicionado, value, MinimoRpmArCondicionado, MaximoRpmArCondicionado, DefaultRpmArCondicionado);
                RaisePropertyChanged(() => RpmArCondicionado);
            }
        }
    }
}
