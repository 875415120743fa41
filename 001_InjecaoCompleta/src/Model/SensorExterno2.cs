/*
 * A serializable ModelBase pair of a SensorExterno2Choice and a byte Ajuste; each setter calls
 * RaisePropertyChanged only on a real change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class SensorExterno2 : ModelBase
    {
        private SensorExterno2Choice _choice;
        private byte _ajuste;

        public SensorExterno2()
        {
        }

        /// <summary>
        /// Assigns through the property setters. Values equal to the defaults (Choice's zero value,
        /// Ajuste 0) skip notification, while any other value raises it during construction.
        /// </summary>
        public SensorExterno2(SensorExterno2Choice choice, byte ajuste)
        {
            Choice = choice;
            Ajuste = ajuste;
        }

        public SensorExterno2Choice Choice
        {
            get { return _choice; }
            set
            {
                if (_choice == value)
                    return;

                _choice = value;
                RaisePropertyChanged(() => Choice);
            }
        }

        public byte Ajuste
        {
            get { return _ajuste; }
            set
            {
                if (_ajuste == value)
                    return;

                _ajuste = value;
                RaisePropertyChanged(() => Ajuste);
            }
        }
    }
}
