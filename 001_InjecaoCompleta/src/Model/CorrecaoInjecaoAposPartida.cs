/*
 * Holds two unsigned byte settings, ManterPor and Enriquecimento, each ranging from 0 to 255 and
 * each notifying listeners only on a real change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorrecaoInjecaoAposPartida : ModelBase
    {
        private byte _manterPor;
        private byte _enriquecimento;

        public byte ManterPor
        {
            get { return _manterPor; }
            set
            {
                if (_manterPor == value)
                    return;

                _manterPor = value;
                RaisePropertyChanged(() => ManterPor);
            }
        }

        public byte Enriquecimento
        {
            get { return _enriquecimento; }
            set
            {
                // Writing the value already held returns here, so bound views see no spurious
                // update.
                if (_enriquecimento == value)
                    return;

                _enriquecimento = value;
                RaisePropertyChanged(() => Enriquecimento);
            }
        }
    }
}
