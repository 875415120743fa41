/*
 * Collects an id and an optional sensor model for a CAN peripheral and sends them to the device
 * through AplicarCommand. Status reports the outcome: it is cleared when a run starts. The
 * command's last two callbacks then set it to "OK" or to the Message of the value they receive.
 */
using System;
using System.Threading.Tasks;
using Almeto.Mvvm;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.CanConfig
{
    public class CanConfigViewModel : PropertyNotificationObject
    {
        private readonly IDeviceEFIService _deviceEFIService;
        private byte _id;
        private bool _isSonda;
        private ModeloWBOption _modeloSonda;
        private string _status;

        public CanConfigViewModel(IDeviceEFIService deviceEFIService)
        {
            _deviceEFIService = deviceEFIService;
            AplicarCommand = new AsyncDelegateCommand<int>(Aplicar, null, null, () => Status = "OK", n => Status = n.Message);
        }

        public byte Id
        {
            get { return _id; }
            set { SetAndRaiseIfNecessary(ref _id, value); }
        }

        public bool IsSonda
        {
            get { return _isSonda; }
            set { SetAndRaiseIfNecessary(ref _isSonda, value); }
        }

        public ModeloWBOption ModeloSonda
        {
            get { return _modeloSonda; }
            set { SetAndRaiseIfNecessary(ref _modeloSonda, value); }
        }

        public string Status
        {
            get { return _status; }
            private set { SetAndRaiseIfNecessary(ref _status, value); }
        }

        public AsyncDelegateCommand<int> AplicarCommand { get; private set; }

        private Task Aplicar(IProgress<int> progress)
        {
            // Clearing Status first keeps the previous result from showing while the call runs.
            Status = null;
            // The sensor model is sent only when IsSonda is set, converted from the enum to a
            // byte; otherwise null is passed.
            return _deviceEFIService.SetIdToPerifericoCanAsync(Id, IsSonda ? (byte?)Convert.ToByte(ModeloSonda) : null);
        }
    }
}
