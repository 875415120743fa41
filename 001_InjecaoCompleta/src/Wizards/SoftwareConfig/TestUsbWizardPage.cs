/*
 * Wizard step that waits for the device to appear over USB and guides the user through driver
 * trouble. State drives everything: each change toggles the shared DispatcherTimer, sets the
 * title, message and button visibility, and refreshes the install command. One minute without a
 * USB connection leads to UsbTrouble. Installing the driver arms a 30-second timer that leads to
 * StillUsbTrouble. Done is reached only when the device service reports a USB source; it enables
 * Next and advances the wizard.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Almeto.Mvvm;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.Wizards.SoftwareConfig
{
    internal class TestUsbWizardPage : WizardPage
    {
        /// <summary>
        /// None is only the initial field value; the constructor moves straight to WaitingUsbCon so
        /// that entry logic runs.
        /// </summary>
        public enum States
        {
            None,
            WaitingUsbCon,
            Done,
            UsbTrouble,
            StillUsbTrouble
        }

        /// <summary>
        /// One timer shared by all states; its interval and Tick handler change as the state moves.
        /// </summary>
        private readonly DispatcherTimer _timer;
        private States _state;
        private bool _showInstallDriverButton;
        private bool _showContactList;
        private string _title = string.Empty;
        private string _msg = string.Empty;
        private string _errorMsg = string.Empty;
        private string _img = string.Empty;
        private bool _showUsbAlreadyConnectedButton = true;

        public TestUsbWizardPage()
        {
            _timer = new DispatcherTimer();
            UsbAlreadyConnectedCommand = new AsyncDelegateCommand<int,bool>(UsbAlreadyConnected, CanUsbAlreadyConnected, null, OnUsbAlreadyConnectedFinish, OnUsbAlreadyConnectedError);
            InstallUsbDriverCommand = new DelegateCommand(InstallUsbDriver, CanInstallUsbDriver);
            CanNext = false;
            State = States.WaitingUsbCon;
        }

        public States State
        {
            get { return _state; }
            set
            {
                SetAndRaiseIfNecessary(ref _state, value, OnStateChanged, null, "State");
            }
        }

        private void OnStateChanged(States oldValue, States newValue)
        {
            // Leaving any waiting or trouble state stops the timer, so a pending tick cannot fire
            // after the state has moved on. Leaving StillUsbTrouble also hides the contact list.
            switch (oldValue)
            {
                case States.WaitingUsbCon:
                    _timer.IsEnabled = false;
                    break;
                case States.UsbTrouble:
                    _timer.IsEnabled = false;
                    break;
                case States.StillUsbTrouble:
                    _timer.IsEnabled = false;
                    ShowContactList = false;
                    break;
            }

            switch (newValue)
            {
                case States.WaitingUsbCon:
                    Title = Resources.Strings.TestUsbWizardViewStrings.WaitingUsbConTitle;
                    Msg = Resources.Strings.TestUsbWizardViewStrings.WaitingUsbConMsg;
                    ShowInstallDriverButton = false;
                    ShowUsbAlreadyConnectedButton = true;
                    // If no USB connection arrives within one minute, the tick moves the page to
                    // UsbTrouble.
                    _timer.Interval = TimeSpan.FromMinutes(1);
                    _timer.Tick += UsbTroubleState;
                    _timer.IsEnabled = true;
                    break;
                case States.UsbTrouble:
                    Title = Resources.Strings.TestUsbWizardViewStrings.UsbTroubleTitle;
                    Msg = Resources.Strings.TestUsbWizardViewStrings.UsbTroubleMsg;
                    ShowInstallDriverButton = true;
                    ShowUsbAlreadyConnectedButton = false;
                    break;
                case States.StillUsbTrouble:
                    Title = Resources.Strings.TestUsbWizardViewStrings.StillUsbTroubleTitle;
                    Msg = Resources.Strings.TestUsbWizardViewStrings.StillUsbTroubleMsg;
                    ShowContactList = true;
                    ShowInstallDriverButton = true;
                    break;
                // Done enables Next and executes the wizard's Next command at once when CanExecute
                // allows, so the page advances without a click.
                case States.Done:
                    CanNext = true;
                    if (Wizard.NextCommand.CanExecute(null))
                    {
                        Wizard.NextCommand.Execute(null);
                    }
                    break;
            }

            // CanInstallUsbDriver depends on State, so the command's enabled state is refreshed
            // after every transition.
            InstallUsbDriverCommand.CallRaiseCanExecuteChanged();
        }

        public string Title { 
            get { return _title; }
            set { SetAndRaiseIfNecessary(ref _title, value); }
        }

        public string Msg
        {
            get { return _msg; }
            set { SetAndRaiseIfNecessary(ref _msg, value); }
        }

        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { SetAndRaiseIfNecessary(ref _errorMsg, value); }
        }

        public string Img
        {
            get { return _img; }
            set { SetAndRaiseIfNecessary(ref _img, value); }
        }

        public DelegateCommand InstallUsbDriverCommand { get; }

        private bool CanInstallUsbDriver()
        {
            return State == States.UsbTrouble || State == States.StillUsbTrouble;
        }

        private void InstallUsbDriver()
        {
            MainWindowViewModel.InstallDriver(Wizard.UIService);

            // The timer is rearmed for 30 seconds with StillUsbTroubleState as its handler. Both
            // handlers are removed before adding it, so repeated clicks do not stack handlers.
            _timer.Interval = TimeSpan.FromSeconds(30);
            _timer.Tick -= UsbTroubleState;
            _timer.Tick -= StillUsbTroubleState;
            _timer.Tick += StillUsbTroubleState;
            _timer.IsEnabled = true;
        }

        public AsyncDelegateCommand<int, bool> UsbAlreadyConnectedCommand { get; }

        private bool CanUsbAlreadyConnected()
        {
            return true;
        }

        /// <summary>
        /// A false result sends the page to UsbTrouble; a true one changes no state here, since
        /// Done is set only in OnServiceAvailable.
        /// </summary>
        private Task<bool> UsbAlreadyConnected(IProgress<int> progress)
        {
            return DeviceEFIServiceFactory.Instance.ConnectUsbPortDevice();
        }

        private void OnUsbAlreadyConnectedFinish(bool result)
        {
            if (!result)
            {
                State = States.UsbTrouble;
            }
        }

        /// <summary>
        /// An error only shows its message; the state stays as it was.
        /// </summary>
        private void OnUsbAlreadyConnectedError(Exception error)
        {
            ErrorMsg = error.Message;
        }

        public bool ShowInstallDriverButton
        {
            get { return _showInstallDriverButton; }
            set { SetAndRaiseIfNecessary(ref _showInstallDriverButton, value); }
        }

        public bool ShowUsbAlreadyConnectedButton
        {
            get { return _showUsbAlreadyConnectedButton; }
            set { SetAndRaiseIfNecessary(ref _showUsbAlreadyConnectedButton, value); }
        }

        public bool ShowContactList
        {
            get { return _showContactList; }
            set { SetAndRaiseIfNecessary(ref _showContactList, value); }
        }

        /// <summary>
        /// Subscribing, then checking once at once, lets a device already on USB complete the step
        /// as soon as the page is shown.
        /// </summary>
        public override void OnAttached()
        {
            base.OnAttached();
            DeviceEFIServiceFactory.Instance.ServiceAvailable += OnServiceAvailable;
            OnServiceAvailable();
        }

        public override void OnDetached()
        {
            base.OnDetached();
            // Unsubscribing stops the factory's event from reaching a page that has left the
            // wizard.
            DeviceEFIServiceFactory.Instance.ServiceAvailable -= OnServiceAvailable;
        }

        public override WizardPage GetNextPage()
        {
            return new FinishedWizardPage();
        }

        private void OnServiceAvailable(object sender, EventArgs e)
        {
            OnServiceAvailable();
        }

        /// <summary>
        /// The timer is stopped first, so each arming produces a single state change.
        /// </summary>
        private void UsbTroubleState(object sender, EventArgs e)
        {
            _timer.IsEnabled = false;
            State = States.UsbTrouble;
        }

        private void StillUsbTroubleState(object sender, EventArgs e)
        {
            _timer.IsEnabled = false;
            State = States.StillUsbTrouble;
        }

        /// <summary>
        /// A missing service, or one on a source other than USB, leaves the state unchanged.
        /// </summary>
        private void OnServiceAvailable()
        {
            var service = DeviceEFIServiceFactory.Instance.DeviceEFIService;
            if (service == null || service.Source != ConnectionSource.USB)
            {
                return;
            }
            State = States.Done;
        }
    }
}
