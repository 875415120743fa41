/*
 * Serializable settings for quick injection: decimal, byte and ushort values, each exposed as a
 * property whose setter returns early on an unchanged value and otherwise stores it and raises a
 * change notification through ModelBase. No property reads or limits another, so consistency
 * between related values, such as MotorFrio and MotorQuente or PulsoIntermediario and PulsoMaximo,
 * is left to callers.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class InjecaoRapida : ModelBase
    {
        /// <summary>
        /// MotorQuente is decimal while MotorFrio is byte, so only the hot value can hold
        /// fractions.
        /// </summary>
        private decimal _motorQuente;
        private byte _motorFrio;
        private decimal _pulsoMaximo;
        /// <summary>
        /// Byte, 0 to 255; an int cast to byte wraps in an unchecked context, so 300 would be
        /// stored as 44.
        /// </summary>
        private byte _pulsoTotal;
        /// <summary>
        /// Ushort, 0 to 65535, no negative values.
        /// </summary>
        private ushort _rPM;
        private decimal _tempoInjecaoRapida;
        private byte _variacaoCargaRapida;
        /// <summary>
        /// Independent of RPM; nothing here requires it to lie below or above that value.
        /// </summary>
        private ushort _rotacaoIntermediaria;
        private decimal _pulsoIntermediario;
        /// <summary>
        /// The two delays are separate byte fields, 0 to 255 each, set independently of MotorFrio
        /// and MotorQuente.
        /// </summary>
        private byte _atrasoMotorFrio;
        private byte _atrasoMotorQuente;

        public decimal MotorQuente
        {
            get { return _motorQuente; }
            set
            {
                if (_motorQuente == value)
                    return;

                _motorQuente = value;
                RaisePropertyChanged(() => MotorQuente);
            }
        }

        public byte MotorFrio
        {
            get { return _motorFrio; }
            set
            {
                if (_motorFrio == value)
                    return;

                _motorFrio = value;
                RaisePropertyChanged(() => MotorFrio);
            }
        }

        /// <summary>
        /// Decimal here, unlike InjecaoRapidaV2 where PulsoMaximo is a byte.
        /// </summary>
        public decimal PulsoMaximo
        {
            get { return _pulsoMaximo; }
            set
            {
                if (_pulsoMaximo == value)
                    return;

                _pulsoMaximo = value;
                RaisePropertyChanged(() => PulsoMaximo);
            }
        }

        public byte PulsoTotal
        {
            get { return _pulsoTotal; }
            set
            {
                if (_pulsoTotal == value)
                    return;

                _pulsoTotal = value;
                RaisePropertyChanged(() => PulsoTotal);
            }
        }

        public ushort RPM
        {
            get { return _rPM; }
            set
            {
                if (_rPM == value)
                    return;

                _rPM = value;
                RaisePropertyChanged(() => RPM);
            }
        }

        /// <summary>
        /// Decimal, so fractional times are kept exactly, without binary rounding.
        /// </summary>
        public decimal TempoInjecaoRapida
        {
            get { return _tempoInjecaoRapida; }
            set
            {
                if (_tempoInjecaoRapida == value)
                    return;

                _tempoInjecaoRapida = value;
                RaisePropertyChanged(() => TempoInjecaoRapida);
            }
        }

        public byte VariacaoCargaRapida
        {
            get { return _variacaoCargaRapida; }
            set
            {
                if (_variacaoCargaRapida == value)
                    return;

                _variacaoCargaRapida = value;
                RaisePropertyChanged(() => VariacaoCargaRapida);
            }
        }

        public ushort RotacaoIntermediaria
        {
            get { return _rotacaoIntermediaria; }
            set
            {
                if (_rotacaoIntermediaria == value)
                    return;

                _rotacaoIntermediaria = value;
                RaisePropertyChanged(() => RotacaoIntermediaria);
            }
        }

        public decimal PulsoIntermediario
        {
            get { return _pulsoIntermediario; }
            set
            {
                if (_pulsoIntermediario == value)
                    return;

                _pulsoIntermediario = value;
                RaisePropertyChanged(() => PulsoIntermediario);
            }
        }

        public byte AtrasoMotorFrio
        {
            get { return _atrasoMotorFrio; }
            set
            {
                if (_atrasoMotorFrio == value)
                    return;

                _atrasoMotorFrio = value;
                RaisePropertyChanged(() => AtrasoMotorFrio);
            }
        }

        public byte AtrasoMotorQuente
        {
            get { return _atrasoMotorQuente; }
            set
            {
                if (_atrasoMotorQuente == value)
                    return;

                _atrasoMotorQuente = value;
                RaisePropertyChanged(() => AtrasoMotorQuente);
            }
        }
    }
}
