/*
 * A serializable air-conditioning calibration that holds one TPS byte, starting at 80, with change
 * notification.
 */
using ALMETO.Core;
using Almeto.Mvvm;
using System;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CalibracoesArCondicionado : ModelBase
    {
        public const byte MinimoTpsDesativaAC = 0;

        public const byte MaximoTpsDesativaAC = 100;

        public const byte DefaultTpsDesativaAC = 80;

        private byte _tpsDesativaAC = DefaultTpsDesativaAC;

        public byte TpsDesativaAC
        {
            get { return _tpsDesativaAC; }
            set
            {
                // Setting the same value returns early, so the notification is raised only on a
                // real change.
                if (_tpsDesativaAC == value)
                    return;

                _tpsDesativaAC = value;
                RaisePropertyChanged("TpsDesativaAC");
            }
        }

    }
}
