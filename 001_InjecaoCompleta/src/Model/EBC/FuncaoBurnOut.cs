/*
 * Holds a single decimal burnout pressure. Its setter stores a changed value and calls
 * RaisePropertyChanged, and skips both when the new value is equal.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class FuncaoBurnOut : ModelBase
    {
        private decimal _pressaoBurnOut;

        public decimal PressaoBurnOut
        {
            get { return _pressaoBurnOut; }
            set
            {
                if (_pressaoBurnOut == value)
                    return;

                _pressaoBurnOut = value;
                RaisePropertyChanged(() => PressaoBurnOut);
            }
        }
    }
}
