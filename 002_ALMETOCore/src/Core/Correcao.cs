/*
 * Holds a correction percentage as a decimal. The setter announces Porcentagem only on a real
 * change, and ToString formats the number in the current culture.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class Correcao : ModelBase
    {
        private decimal _porcentagem;

        public Correcao()
        {
        }

        public Correcao(decimal porcentagem)
        {
            // The field is assigned directly, so constructing with a value raises no
            // PropertyChanged.
            _porcentagem = porcentagem;
        }

        public decimal Porcentagem
        {
            get { return _porcentagem; }
            set
            {
                if (_porcentagem == value)
                {
                    return;
                }
                _porcentagem = value;
                RaisePropertyChanged(() => Porcentagem);
            }
        }

        public override string ToString()
        {
            return Porcentagem.ToString();
        }
    }
}
