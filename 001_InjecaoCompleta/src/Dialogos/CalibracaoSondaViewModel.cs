/*
 * Holds a short calibration value and three commands that forward to the device service: zero it,
 * send the current value, and save it.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.CalibracaoSonda
{
    public class CalibracaoSondaViewModel : PropertyNotificationObject
    {
        private short _calibracao;

        public CalibracaoSondaViewModel(IDeviceEFIService deviceEFIService)
        {
            ZerarCommand = new DelegateCommand(() =>
            {
                deviceEFIService.ZerarCalibracaoSonda();
                // After zeroing on the device, the local value is reset too, so the next Calibrar
                // sends 0 unless the user edits it.
                Calibracao = 0;
            });
            CalibrarCommand = new DelegateCommand(() => deviceEFIService.CalibrarSonda(Calibracao));
            GravarCommand = new DelegateCommand(deviceEFIService.GravarCalibracaoSonda);
        }

        public short Calibracao
        {
            get { return _calibracao; }
            set { SetAndRaiseIfNecessary(ref _calibracao, value); }
        }

        public DelegateCommand ZerarCommand { get; private set; }

        public DelegateCommand CalibrarCommand { get; private set; }

        public DelegateCommand GravarCommand { get; private set; }
    }
}
