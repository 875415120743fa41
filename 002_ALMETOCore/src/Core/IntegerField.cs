using System;

namespace ALMETO.Core
{
    /// <summary>An integer setting that notifies its changes (e.g. one position of a sequence).</summary>
    [Serializable]
    public class IntegerField : ModelBase
    {
        private int _value;

        public int Value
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
