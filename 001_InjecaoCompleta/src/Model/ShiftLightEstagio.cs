/*
 * One shift-light stage holding a ushort Rotacao (0–65535); its setter calls RaisePropertyChanged
 * only when the value changes.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ShiftLightEstagio : ModelBase
    {
        private ushort _rotacao;

        public ushort Rotacao
        {
            get { return _rotacao; }
            set
            {
                if (_rotacao == value)
                    return;

                _rotacao = value;
                RaisePropertyChanged(() => Rotacao);
            }
        }
    }
}
