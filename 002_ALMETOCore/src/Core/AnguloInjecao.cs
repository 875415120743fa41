/*
 * Serializable model holding one decimal Angulo. Setting a different value raises PropertyChanged,
 * and setting an equal value does nothing. The constructor writes the field directly, so creating
 * an instance raises no notification. ToString formats the decimal with the current culture.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class AnguloInjecao : ModelBase
    {
        private decimal _angulo;

        public AnguloInjecao()
        {
        }

        public AnguloInjecao(decimal angulo)
        {
            _angulo = angulo;
        }

        public decimal Angulo
        {
            get { return _angulo; }
            set
            {
                if (_angulo == value)
                {
                    return;
                }
                _angulo = value;
                RaisePropertyChanged(() => Angulo);
            }
        }

        public override string ToString()
        {
            return Angulo.ToString();
        }
    }
}
