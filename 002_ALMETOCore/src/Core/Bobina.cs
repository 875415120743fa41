/*
 * Serializable model with one integer Numero that notifies only on a real change. An equal value
 * returns early. The constructor assigns the field without any notification. ToString gives the
 * number's text.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class Bobina : ModelBase
    {
        private int _numero;

        public Bobina()
        {
        }

        public Bobina(int numero)
        {
            _numero = numero;
        }

        public int Numero
        {
            get { return _numero; }
            set
            {
                if (_numero == value)
                {
                    return;
                }
                _numero = value;
                RaisePropertyChanged(() => Numero);
            }
        }

        public override string ToString()
        {
            return Numero.ToString();
        }
    }
}
