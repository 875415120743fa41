/*
 * Wraps a CalibracoesBorboleta model, the same type as CalibracaoBorboletaViewModel, and exposes
 * two commands. They call the device service's low and high pedal calibration without arguments.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.CalibracaoTps
{
    public class CalibracaoTpsViewModel : ModelViewModel<CalibracoesBorboleta>
    {
        public CalibracaoTpsViewModel(CalibracoesBorboleta modelObject, IDeviceEFIService deviceEFIService) : base(modelObject)
        {
            CalibrarPedalBaixoCommand = new DelegateCommand(deviceEFIService.CalibrarPedalBaixo);
            CalibrarPedalAltoCommand = new DelegateCommand(deviceEFIService.CalibrarPedalAlto);
        }

        public DelegateCommand CalibrarPedalBaixoCommand { get; private set; }

        public DelegateCommand CalibrarPedalAltoCommand { get; private set; }
    }
}
