/*
 * Holds a single serializable ushort setting, Valor, limited to 0 to 100 with default 5; its
 * setter skips unchanged values, stores the new one, hands it to ModelBase.ValidateRange and then
 * raises a change notification.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorrecaoMaximaSonda : ModelBase
    {
        public const ushort DefaultValor = 5;
        public const ushort MinimoValor = 0;
        public const ushort MaximoValor = 100;

        private ushort _valor = DefaultValor;

        public CorrecaoMaximaSonda()
        {
        }

        public CorrecaoMaximaSonda(ushort valor)
        {
            Valor = valor;
        }

        public ushort Valor
        {
            get { return _valor; }
            set
            {
                if (_valor == value)
                    return;

                _valor = value;

                ValidateRange(() => Valor, Valor, MinimoValor, MaximoValor, DefaultValor);
                RaisePropertyChanged(() => Valor);
            }
        }
    }
}
