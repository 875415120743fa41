/*
 * Holds a single decimal ValorMAP as a serializable ModelBase; its setter reports a change only
 * when the new value actually differs.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class AcionamentoMAP : ModelBase
    {
        private decimal _valorMAP;

        public decimal ValorMAP
        {
            get { return _valorMAP; }
            set
            {
                if (_valorMAP == value)
                    return;

                _valorMAP = value;
                RaisePropertyChanged(() => ValorMAP);
            }
        }
    }
}
