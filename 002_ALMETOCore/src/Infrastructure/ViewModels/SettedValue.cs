using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
    /// <summary>A value that a map view keeps up to date (the lowest or the highest value set in its cells).</summary>
    public class SettedValue : PropertyNotificationObject
    {
        private decimal _value;

        public decimal Value
        {
            get { return _value; }
            set { SetAndRaiseIfNecessary(ref _value, value); }
        }
    }
}
