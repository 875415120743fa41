/*
 * An observable decimal holder; MapaViewModel keeps two of them for the grid's minimum and maximum
 * cell values.
 */
using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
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
