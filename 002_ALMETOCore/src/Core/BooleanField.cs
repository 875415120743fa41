using System;

namespace ALMETO.Core
{
    /// <summary>A yes/no setting that notifies its changes (e.g. a cell of an injection or ignition sequence table).</summary>
    [Serializable]
    public class BooleanField : ModelBase
    {
        private bool _value;

        public bool Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }
    }
}
