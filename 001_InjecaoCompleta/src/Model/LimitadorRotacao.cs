/*
 * Rev-limiter settings added on top of the timed-cut settings inherited from CorteTemporizado: a
 * mode, cut and timing speeds, a timing delay, a cut percentage and a signed injection correction.
 * Each setter stores the value and raises a change notification only when it differs.
 */
using System;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class LimitadorRotacao : CorteTemporizado
    {
        private ModoLimitadorRotacao _modoLimitadorRotacao;
        /// <summary>
        /// The two speeds are independent ushort values; nothing here keeps one above the other.
        /// </summary>
        private ushort _rotacaoCorte;
        private ushort _rotacaoPonto;
        /// <summary>
        /// Decimal, so fractional delays are kept exactly.
        /// </summary>
        private decimal _atrasoPonto;
        /// <summary>
        /// Byte, so any value from 0 to 255 is stored as given; this class does no range check.
        /// </summary>
        private byte _porcentagemCorte;
        /// <summary>
        /// Signed byte, -128 to 127, so the correction can be negative.
        /// </summary>
        private sbyte _correcaoInjecao;

        public ModoLimitadorRotacao ModoLimitadorRotacao
        {
            get { return _modoLimitadorRotacao; }
            set
            {
                if (_modoLimitadorRotacao == value)
                    return;

                _modoLimitadorRotacao = value;
                RaisePropertyChanged(() => ModoLimitadorRotacao);
            }
        }

        public ushort RotacaoCorte
        {
            get { return _rotacaoCorte; }
            set
            {
                if (_rotacaoCorte == value)
                    return;

                _rotacaoCorte = value;
                RaisePropertyChanged(() => RotacaoCorte);
            }
        }

        public ushort RotacaoPonto
        {
            get { return _rotacaoPonto; }
            set
            {
                if (_rotacaoPonto == value)
                    return;

                _rotacaoPonto = value;
                RaisePropertyChanged(() => RotacaoPonto);
            }
        }

        public decimal AtrasoPonto
        {
            get { return _atrasoPonto; }
            set
            {
                if (_atrasoPonto == value)
                    return;

                _atrasoPonto = value;
                RaisePropertyChanged(() => AtrasoPonto);
            }
        }

        public byte PorcentagemCorte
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

        public sbyte CorrecaoInjecao
        {
            get { return _correcaoInjecao; }
            set
            {
                if (_correcaoInjecao == value)
                    return;

                _correcaoInjecao = value;
                RaisePropertyChanged(() => CorrecaoInjecao);
            }
        }
    }
}
