using ALMETO.Infrastructure.Device.USB;
using ALMETO.Infrastructure.StreamExtensions;
using Microsoft.Practices.Prism.ViewModel;
using AutoMapper;
using ALMETO.Infrastructure.Device;
using ALMETO.Infrastructure.Device.Extensions;
using Semver;
using ALMETO.Collections;
using InjecaoCompleta;
using InjecaoCompleta.Model;
using InjecaoCompleta.ViewModels;
using InjecaoCompleta.Services.Helpers;
using InjecaoCompleta.Resources.Strings;
using static InjecaoCompleta.Services.Helpers.SfiProtocol;
using InjecaoCompleta.Model.EBC;
using static InjecaoCompleta.DataConversion.DataConversion;
using InjecaoCompleta.Model.EGS;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService
    {
        public USBDeviceEFIService()
        {
            ACBOSetupTimerHelper = new TimerHelper(1000);
            ACBOSetupTimerHelper.TimerElapsed += (o, e) => SetupReceived(default);
        }

        private SFI mapaSfi;

        private readonly TimerHelper ACBOSetupTimerHelper;
    }
}
