/*
 * Pairs the device chosen earlier as soon as the page is shown. OnAttached blocks Next and starts
 * PairCommand if a device is present. Pair runs the pairing request on a background task. The
 * finish handler enables Next only when pairing succeeds. Failed pairing and thrown errors are
 * both reported through Msg. The next page is always LastWizardPage.
 */
using System;
using System.Threading.Tasks;
using Almeto.Mvvm;
using InjecaoCompleta.Resources.Strings;
using InTheHand.Net.Bluetooth;

namespace InjecaoCompleta.Wizards.Bluetooth
{
    internal class PairDeviceWizardPage : BluetoothWizardPage
    {
        private string _title = string.Empty;
        private string _msg = string.Empty;

        public PairDeviceWizardPage()
        {
            PairCommand = new AsyncDelegateCommand<int, bool>(Pair, CanPair, null, OnPairFinish, OnPairError);
            // Next stays disabled until OnPairFinish receives true.
            CanNext = false;
        }

        public string Title
        {
            get { return _title; }
            set { SetAndRaiseIfNecessary(ref _title, value); }
        }

        public string Msg
        {
            get { return _msg; }
            set { SetAndRaiseIfNecessary(ref _msg, value); }
        }

        public AsyncDelegateCommand<int, bool> PairCommand { get; }

        private bool CanPair() => Device != null;

        private Task<bool> Pair(IProgress<int> progress)
        {
            Msg = BluetoothWizardStrings.PairingMsg;
            // The address is read here, on the calling thread, so the background task never
            // touches Device.
            var address = Device.DeviceAddress;
            return Task.Run(() => BluetoothSecurity.PairRequest(address, null));
        }

        private void OnPairFinish(bool paired)
        {
            Msg = paired ? string.Empty : BluetoothWizardStrings.PairErrorMsg;
            CanNext = paired;
        }

        private void OnPairError(Exception error)
        {
            Msg = error.Message;
        }

        public override void OnAttached()
        {
            base.OnAttached();
            Title = BluetoothWizardStrings.ConnectionBluetoothTitle;
            // Next is reset on every attach, so coming back to this page through Back requires a
            // new successful pairing.
            CanNext = false;
            if (PairCommand.CanExecute())
            {
                PairCommand.Execute();
            }
        }

        public override WizardPage GetNextPage()
        {
            return new LastWizardPage();
        }
    }
}
