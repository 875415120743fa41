/*
 * Holds an ignition point as a decimal, announcing Ponto only on a real change.
 * OperablePontoIgnicao adds IOperable and, through its override, a Value notification.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class PontoIgnicao : ModelBase
    {
        private decimal _ponto;

        public PontoIgnicao()
        {
        }

        public PontoIgnicao(decimal ponto)
        {
            _ponto = ponto;
        }

        public decimal Ponto
        {
            get { return _ponto; }
            set
            {
                if (_ponto == value)
                {
                    return;
                }
                _ponto = value;
                RaisePropertyChanged(() => Ponto);
            }
        }

        public override string ToString()
        {
            return Ponto.ToString();
        }
    }
}
