/*
 * Serializable model for the start-stop function, holding a mode and a maximum activation time,
 * each setter storing the value and raising a change notification only on a real change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class FuncaoStartStop : ModelBase
    {
        private ModoFuncaoStartStop _modo;
        /// <summary>
        /// Byte: only whole values from 0 to 255.
        /// </summary>
        private byte _tempoMaxAcionamento;

        public ModoFuncaoStartStop Modo
        {
            get { return _modo; }
            set
            {
                if (_modo == value)
                    return;

                _modo = value;
                RaisePropertyChanged(() => Modo);
            }
        }

        public byte TempoMaxAcionamento
        {
            get { return _tempoMaxAcionamento; }
            set
            {
                if (_tempoMaxAcionamento == value)
                    return;

                _tempoMaxAcionamento = value;
                RaisePropertyChanged(() => TempoMaxAcionamento);
            }
        }
    }
}
