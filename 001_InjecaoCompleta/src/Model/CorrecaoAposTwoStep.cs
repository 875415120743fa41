/*
 * Holds two change-notifying values: an unsigned byte PosTwoStepTempo and a signed 16-bit
 * PosTwoStepCorrecaoInjecao.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorrecaoAposTwoStep : ModelBase
    {
        /// <summary>
        /// This is a byte field, so PosTwoStepTempo holds only 0 to 255.
        /// </summary>
        private byte _posTwoStepTempo;
        /// <summary>
        /// This is a short field, so PosTwoStepCorrecaoInjecao can be negative, from -32768 to
        /// 32767.
        /// </summary>
        private short _posTwoStepCorrecaoInjecao;

        public byte PosTwoStepTempo
        {
            get { return _posTwoStepTempo; }
            set
            {
                if (_posTwoStepTempo == value)
                    return;

                _posTwoStepTempo = value;
                RaisePropertyChanged(() => PosTwoStepTempo);
            }
        }

        public short PosTwoStepCorrecaoInjecao
        {
            get { return _posTwoStepCorrecaoInjecao; }
            set
            {
                if (_posTwoStepCorrecaoInjecao == value)
                    return;

                _posTwoStepCorrecaoInjecao = value;
                RaisePropertyChanged(() => PosTwoStepCorrecaoInjecao);
            }
        }
    }
}
