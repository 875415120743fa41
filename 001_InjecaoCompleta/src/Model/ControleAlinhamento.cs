/*
 * Holds a ushort, three decimals, a byte and four bool flags on a serializable ModelBase. Each
 * value sits behind the shared setter, which returns on an equal value and otherwise stores it and
 * calls the inherited RaisePropertyChanged. The class also publishes six string constants for use
 * by other code.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ControleAlinhamento : ModelBase
    {
        /// <summary>
        /// Each const string is copied into calling code at compile time, so changing a value here
        /// reaches other assemblies only after they are rebuilt. None of these constants is read
        /// inside this class.
        /// </summary>
        public const string CtrlAlinhamentoFreqFieldPath = "CtrlAlinhamentoFreqFieldPath";
        public const string CtrlAlinhamentoIntensidadeFieldPath = "CtrlAlinhamentoIntensidadeFieldPath";
        public const string CtrlAlinhamentoTempoSaidaFieldPath = "CtrlAlinhamentoTempoSaidaFieldPath";
        public const string CtrlAlinhamentoTentativasAdicionalFieldPath = "CtrlAlinhamentoTentativasAdicionalFieldPath";
        public const string CtrlAlinhamentoIntensidadeAdicionalFieldPath = "CtrlAlinhamentoIntensidadeAdicionalFieldPath";
        public const string Configuracoes6FieldPath = "Configuracoes6FieldPath";

        private ushort _freq;
        private decimal _intensidade;
        private decimal _tempoMaxAcionamento;
        private byte _tentativasAdicional;
        private decimal _intensidadeAdicional;
        private bool _ativarTransBrake2Step;
        private bool _ativarTransBrake3Step;
        private bool _ativarCtrlAlinhamento2Step;
        private bool _ativarCtrlAlinhamento3Step;

        /// <summary>
        /// Freq is a ushort, so its values are limited to 0 to 65535. Zero is accepted like any
        /// other value.
        /// </summary>
        public ushort Freq
        {
            get { return _freq; }
            set
            {
                if (_freq == value)
                    return;

                _freq = value;
                RaisePropertyChanged(() => Freq);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. With 0.5 stored, assigning 0.50 returns early, keeps 0.5
        /// and raises nothing.
        /// </summary>
        public decimal Intensidade
        {
            get { return _intensidade; }
            set
            {
                if (_intensidade == value)
                    return;

                _intensidade = value;
                RaisePropertyChanged(() => Intensidade);
            }
        }

        /// <summary>
        /// TempoMaxAcionamento is stored without any bound or link to Freq or Intensidade. Any
        /// decimal, including a negative one, is accepted.
        /// </summary>
        public decimal TempoMaxAcionamento
        {
            get { return _tempoMaxAcionamento; }
            set
            {
                if (_tempoMaxAcionamento == value)
                    return;

                _tempoMaxAcionamento = value;
                RaisePropertyChanged(() => TempoMaxAcionamento);
            }
        }

        /// <summary>
        /// TentativasAdicional is a byte with no check beyond its 0 to 255 range.
        /// IntensidadeAdicional below is not tied to it by any rule.
        /// </summary>
        public byte TentativasAdicional
        {
            get { return _tentativasAdicional; }
            set
            {
                if (_tentativasAdicional == value)
                    return;

                _tentativasAdicional = value;
                RaisePropertyChanged(() => TentativasAdicional);
            }
        }

        public decimal IntensidadeAdicional
        {
            get { return _intensidadeAdicional; }
            set
            {
                if (_intensidadeAdicional == value)
                    return;

                _intensidadeAdicional = value;
                RaisePropertyChanged(() => IntensidadeAdicional);
            }
        }

        /// <summary>
        /// The four flags are independent. Nothing here stops a 2Step flag and a 3Step flag, or a
        /// TransBrake flag and a CtrlAlinhamento flag, from being true at the same time.
        /// </summary>
        public bool AtivarTransBrake2Step
        {
            get { return _ativarTransBrake2Step; }
            set
            {
                if (_ativarTransBrake2Step == value)
                    return;

                _ativarTransBrake2Step = value;
                RaisePropertyChanged(() => AtivarTransBrake2Step);
            }
        }

        public bool AtivarTransBrake3Step
        {
            get { return _ativarTransBrake3Step; }
            set
            {
                if (_ativarTransBrake3Step == value)
                    return;

                _ativarTransBrake3Step = value;
                RaisePropertyChanged(() => AtivarTransBrake3Step);
            }
        }

        public bool AtivarCtrlAlinhamento2Step
        {
            get { return _ativarCtrlAlinhamento2Step; }
            set
            {
                if (_ativarCtrlAlinhamento2Step == value)
                    return;

                _ativarCtrlAlinhamento2Step = value;
                RaisePropertyChanged(() => AtivarCtrlAlinhamento2Step);
            }
        }

        public bool AtivarCtrlAlinhamento3Step
        {
            get { return _ativarCtrlAlinhamento3Step; }
            set
            {
                if (_ativarCtrlAlinhamento3Step == value)
                    return;

                _ativarCtrlAlinhamento3Step = value;
                RaisePropertyChanged(() => AtivarCtrlAlinhamento3Step);
            }
        }
    }
}
