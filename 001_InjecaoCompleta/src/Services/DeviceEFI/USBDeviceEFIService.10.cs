using Microsoft.Practices.Prism.ViewModel;
using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
    }
}
