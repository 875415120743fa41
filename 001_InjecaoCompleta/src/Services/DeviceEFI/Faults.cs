/*
 * Holds the fault codes last read from the module and raises PropertyChanged each time the service
 * replaces them. It starts as an empty list.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    public class Faults : NotificationObject
    {
        private IReadOnlyList<byte> _codes = new byte[0];

        public IReadOnlyList<byte> Codes
        {
            get { return _codes; }
            internal set
            {
                _codes = value;
                RaisePropertyChanged(nameof(Codes));
            }
        }
    }
}
