/*
 * Wraps a CalibracoesBorboleta model and exposes one command that calls CalibrarBorboleta on the
 * given device service, passing no argument.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.CalibracaoBorboleta
{
    public class CalibracaoBorboletaViewModel : ModelViewModel<CalibracoesBorboleta>
    {
        public CalibracaoBorboletaViewModel(CalibracoesBorboleta modelObject, IDeviceEFIService deviceEFIService) : base(modelObject)
        {
            CalibrarCommand = new DelegateCommand(deviceEFIService.CalibrarBorboleta);
        }

        public DelegateCommand CalibrarCommand { get; private set; }
    }
}
