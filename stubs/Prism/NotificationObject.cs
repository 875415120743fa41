// Stand-in for Prism 4 (Microsoft.Practices.Prism), which no package registry serves:
// NotificationObject, the INotifyPropertyChanged base of AjusteContentViewModel and USBDeviceEFIService.

using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Microsoft.Practices.Prism.ViewModel
{
    [Serializable]
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(PropertySupport.ExtractPropertyName(propertyExpression));
        }
    }
}
