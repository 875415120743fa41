/*
 * Links a byte SaidaInjetor with a CorrecaoIndividual value and a CanalCorrecaoIndividual value.
 * Each setter raises a notification only when the new value differs from the stored one.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorrecaoIndividualSonda : ModelBase
    {
        /// <summary>
        /// This is a byte field, so SaidaInjetor ranges from 0 to 255.
        /// </summary>
        private byte _saidaInjetor;
        private CorrecaoIndividual _correcaoIndividual;
        private CanalCorrecaoIndividual _canalCorrecaoIndividual;

        public byte SaidaInjetor
        {
            get { return _saidaInjetor; }
            set
            {
                if (_saidaInjetor == value)
                    return;

                _saidaInjetor = value;
                RaisePropertyChanged(() => SaidaInjetor);
            }
        }

        public CorrecaoIndividual CorrecaoIndividual
        {
            get { return _correcaoIndividual; }
            set
            {
                // Equality here uses whatever == means for CorrecaoIndividual, so a value equal by
                // that operator raises no notification.
                if (_correcaoIndividual == value)
                    return;

                _correcaoIndividual = value;
                RaisePropertyChanged(() => CorrecaoIndividual);
            }
        }

        public CanalCorrecaoIndividual CanalCorrecaoIndividual
        {
            get { return _canalCorrecaoIndividual; }
            set
            {
                // The same guard applies to CanalCorrecaoIndividual: an assignment equal by ==
                // leaves both the field and listeners untouched.
                if (_canalCorrecaoIndividual == value)
                    return;

                _canalCorrecaoIndividual = value;
                RaisePropertyChanged(() => CanalCorrecaoIndividual);
            }
        }
    }
}
