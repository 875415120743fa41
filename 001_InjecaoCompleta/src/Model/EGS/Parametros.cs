using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class Parametros : ModelBase
    {
        private bool _manterVarioOff;

        public bool ManterVarioOff
        {
            get { return _manterVarioOff; }
            set
            {
                if (_manterVarioOff == value)
                    return;

                _manterVarioOff = value;
                RaisePropertyChanged(() => ManterVarioOff);
            }
        }
    }
}
