/*
 * Wraps one EGS Geral settings object, created in the constructor, behind a setter that calls
 * RaisePropertyChanged when a different value is assigned.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class AjusteStrainGage : ModelBase
    {
        private Geral _geral;

        public AjusteStrainGage()
        {
            Geral = new Geral();
        }

        public Geral Geral
        {
            get { return _geral; }
            set
            {
                // Only replacing the whole Geral passes through here; edits to Geral's own
                // properties do not.
                if (_geral == value)
                    return;

                _geral = value;
                RaisePropertyChanged(() => Geral);
            }
        }
    }
}
