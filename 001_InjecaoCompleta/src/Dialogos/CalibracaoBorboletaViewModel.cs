using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.CalibracaoBorboleta
{
    /// <summary>Calibration of the electronic throttle: the module sweeps the throttle and keeps its offsets.</summary>
    public class CalibracaoBorboletaViewModel : ModelViewModel<CalibracoesBorboleta>
    {
        public CalibracaoBorboletaViewModel(CalibracoesBorboleta modelObject, IDeviceEFIService deviceEFIService) : base(modelObject)
        {
            CalibrarCommand = new DelegateCommand(deviceEFIService.CalibrarBorboleta);
        }

        public DelegateCommand CalibrarCommand { get; private set; }
    }
}
