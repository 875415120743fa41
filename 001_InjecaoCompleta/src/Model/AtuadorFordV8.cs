/*
 * Stores a decimal TpsMinimo and a ushort RotacaoAtuacao as a serializable ModelBase. Each setter
 * skips an equal value and otherwise raises a change notification.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class AtuadorFordV8 : ModelBase
    {
        private decimal _tpsMinimo;
        private ushort _rotacaoAtuacao;

        public decimal TpsMinimo
        {
            get { return _tpsMinimo; }
            set
            {
                if (_tpsMinimo == value)
                    return;

                _tpsMinimo = value;
                RaisePropertyChanged(() => TpsMinimo);
            }
        }

        public ushort RotacaoAtuacao
        {
            get { return _rotacaoAtuacao; }
            set
            {
                // As a ushort, RotacaoAtuacao holds only whole values 0–65535.
                if (_rotacaoAtuacao == value)
                    return;

                _rotacaoAtuacao = value;
                RaisePropertyChanged(() => RotacaoAtuacao);
            }
        }
    }
}
