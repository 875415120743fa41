/*
 * Describes one booster stage by decimal pressure and time and a ushort RPM. Each value is stored
 * through a setter that returns on an equal value and otherwise calls RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioBooster : ModelBase
    {
        private decimal _pressao;
        private decimal _tempo;
        /// <summary>
        /// RPM is ushort, so it holds 0 to 65535 and cannot represent a negative value.
        /// </summary>
        private ushort _rPM;

        public decimal Pressao
        {
            get { return _pressao; }
            set
            {
                if (_pressao == value)
                    return;

                _pressao = value;
                RaisePropertyChanged(() => Pressao);
            }
        }

        public decimal Tempo
        {
            get { return _tempo; }
            set
            {
                if (_tempo == value)
                    return;

                _tempo = value;
                RaisePropertyChanged(() => Tempo);
            }
        }

        public ushort RPM
        {
            get { return _rPM; }
            set
            {
                if (_rPM == value)
                    return;

                _rPM = value;
                RaisePropertyChanged(() => RPM);
            }
        }
    }
}
