/*
 * Serializable model holding an integer Numero. It raises PropertyChanged only when the value
 * actually changes. The constructor sets the number without notifying. ToString returns the number
 * as text.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class Bico : ModelBase
    {
        private int _numero;

        public Bico()
        {
        }

        public Bico(int numero)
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
