/*
 * Drives the first step of a Bluetooth setup wizard. It waits for the device on USB, reads the
 * device's Bluetooth address through the USB service, discovers nearby Bluetooth devices, selects
 * the one whose address matches, then advances the wizard. A States value rules the screen, and
 * changes to State go through OnStateChanged, which undoes the old state's UI and timer and sets
 * up the new one. A DispatcherTimer escalates waiting into USB-trouble states when nothing happens
 * in time. The user can instead pick a device by hand from the discovered list, and the page
 * returns to its earlier state when that ends.
 */
using CollectionExtensions;
using Almeto.Mvvm;
using InjecaoCompleta.Resources.Strings;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Services.Helpers;
using InjecaoCompleta.Settings;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards.Bluetooth
{
    internal class DeviceWizardPage : BluetoothWizardPage
    {
        /// <summary>
        /// Screen states of the page. OnStateChanged maps each one to a title, a message and a set
        /// of buttons, and Done makes the page advance the wizard itself.
        /// </summary>
        public enum States
        {
            None,
            WaitingUsbCon,

            GettingDeviceInfo,
            ErrorGettingDeviceInfo,
            Done,

            UsbTrouble,
            StillUsbTrouble,

            PickingDeviceFromList,

            PlatformNotSupported

        }

        /// <summary>
        /// One timer is reused for two escalations. One minute in WaitingUsbCon leads to
        /// UsbTrouble, and thirty seconds after a driver install leads to StillUsbTrouble. Handlers
        /// are swapped before each start so that only one is attached.
        /// </summary>
        private readonly DispatcherTimer _timer;

        public DeviceWizardPage()
        {
            _timer = new DispatcherTimer();

            DeviceList = new ObservableCollection<BluetoothDeviceInfo>();
            ActivatePickDeviceInListCommand = new DelegateCommand(ActivatePickDeviceInList);
            DeactivatePickDeviceInListCommand = new DelegateCommand(DeactivatePickDeviceInList);
            SearchDevicesCommand = new AsyncDelegateCommand<int>(SearchDevices, CanSearchDevices, OnSearchDevicesProgress, OnSearchDevicesFinish, OnSearchDevicesError);
            InstallUsbDriverCommand = new DelegateCommand(InstallUsbDriver, CanInstallUsbDriver);
            CheckPlatformNotSupportedCommand = new DelegateCommand(CheckPlatformNotSupported);
            UsbAlreadyConnectedCommand = new AsyncDelegateCommand<int, bool>(UsbAlreadyConnected, CanUsbAlreadyConnected, null, OnUsbAlreadyConnectedFinish, OnUsbAlreadyConnectedError);

            // The state is set last, after every command exists, because OnStateChanged uses the
            // commands. It shows the waiting screen and starts the one-minute timer.
            CanNext = false; State = States.WaitingUsbCon;
        }

        private States _state;

        public States State { get => _state; set => PropertyNotifier.SetAndRaiseIfNecessary(ref _state, value, OnStateChanged); }

        private string _title = string.Empty;
        private string _msg = string.Empty;
        private string _errorMsg = string.Empty;
        private string _img = "/Resources/Imagens/s2000_pc_usb.png";

        private BluetoothAddress _btAddress;

        private bool _showCheckPlatformNotSupportedButton;
        private bool _showInstallDriverButton;
        private bool _showUsbAlreadyConnectedButton = true;
        private bool _showContactList;

        /// <summary>
        /// Works in two passes. The first switch turns off what only the state being left had on
        /// (the timer and its extra buttons). The second switch sets up the state being entered.
        /// Buttons not named in a case keep their previous value. The driver command is
        /// re-evaluated at the end because CanInstallUsbDriver depends on State.
        /// </summary>
        private void OnStateChanged(States oldValue, States newValue)
        {
            switch (oldValue)
            {
                case States.WaitingUsbCon:
                    _timer.IsEnabled = false;
                    ShowUsbAlreadyConnectedButton = false;
                    break;
                case States.UsbTrouble:
                    _timer.IsEnabled = false;
                    break;
                case States.StillUsbTrouble:
                    _timer.IsEnabled = false;
                    ShowContactList = false;
                    break;
                case States.PickingDeviceFromList:
                    ShowSearchDevicesButton = false;
                    ShowDeactivatePickDeviceInListButton = false;
                    break;
                case States.PlatformNotSupported:
                    ShowCheckPlatformNotSupportedButton = false;
                    break;
            }

            switch (newValue)
            {
                case States.WaitingUsbCon:
                    Title = BluetoothWizardStrings.ConnectionBluetoothTitle;
                    Msg = BluetoothWizardStrings.WaitingUsbConMsg;
                    ShowActivatePickDeviceInListButton = true;
                    ShowInstallDriverButton = false;
                    ShowUsbAlreadyConnectedButton = true;
                    _timer.Interval = TimeSpan.FromMinutes(1);
                    // Both handlers are removed before one is added, so re-entering WaitingUsbCon
                    // cannot stack duplicate UsbTroubleState calls. Removing a handler that is not
                    // attached does nothing.
                    _timer.Tick -= StillUsbTroubleState;
                    _timer.Tick -= UsbTroubleState;
                    _timer.Tick += UsbTroubleState;
                    _timer.IsEnabled = true;
                    break;
                case States.GettingDeviceInfo:
                    Title = BluetoothWizardStrings.ConnectionBluetoothTitle;
                    Msg = BluetoothWizardStrings.GettingDeviceInfoMsg;
                    ShowActivatePickDeviceInListButton = false;
                    ShowInstallDriverButton = false;
                    break;
                case States.ErrorGettingDeviceInfo:
                    Title = BluetoothWizardStrings.ErrorGettingDeviceInfoTitle;
                    Msg = BluetoothWizardStrings.ErrorGettingDeviceInfoMsg;
                    ShowActivatePickDeviceInListButton = true;
                    break;
                case States.UsbTrouble:
                    Title = BluetoothWizardStrings.UsbTroubleTitle;
                    Msg = BluetoothWizardStrings.UsbTroubleMsg;
                    ShowActivatePickDeviceInListButton = true;
                    ShowInstallDriverButton = true;
                    break;
                case States.StillUsbTrouble:
                    Title = BluetoothWizardStrings.StillUsbTroubleTitle;
                    Msg = BluetoothWizardStrings.StillUsbTroubleMsg;
                    ShowContactList = true;
                    ShowInstallDriverButton = true;
                    ShowActivatePickDeviceInListButton = true;
                    break;
                case States.PickingDeviceFromList:
                    Title = BluetoothWizardStrings.ConnectionBluetoothTitle;
                    Msg = BluetoothWizardStrings.PickingDeviceFromListMsg;
                    // Discovery starts automatically only when there is no list yet. A list from
                    // an earlier search is kept and can be refreshed with the search button.
                    if (DeviceList.Count == 0 && SearchDevicesCommand.CanExecute())
                    {
                        SearchDevicesCommand.Execute();
                    }

                    ShowSearchDevicesButton = true;
                    ShowActivatePickDeviceInListButton = false;
                    ShowDeactivatePickDeviceInListButton = true;
                    ShowInstallDriverButton = false;
                    break;
                // Reached from OnDeviceChanged once the matching device is found. If Next is
                // allowed, the page then moves the wizard on to PairDeviceWizardPage without user
                // input.
                case States.Done:
                    if (Wizard.NextCommand.CanExecute())
                    {
                        Wizard.NextCommand.Execute();
                    }

                    break;
                case States.PlatformNotSupported:
                    Title = BluetoothWizardStrings.PlatformNotSupportedTitle;
                    Msg = BluetoothWizardStrings.PlatformNotSupportedMsg;
                    ShowCheckPlatformNotSupportedButton = true;
                    ShowActivatePickDeviceInListButton = false;
                    ShowDeactivatePickDeviceInListButton = false;
                    break;
            }

            InstallUsbDriverCommand.CallRaiseCanExecuteChanged();
        }

        public BluetoothAddress BTAddress
        {
            get { return _btAddress; }
            private set { PropertyNotifier.SetAndRaiseIfNecessary(ref _btAddress, value, OnBTAddressChanged); }
        }

        /// <summary>
        /// A new address is matched at once against the current list, so a list found earlier can
        /// select the device without a new search.
        /// </summary>
        private void OnBTAddressChanged(BluetoothAddress oldValue, BluetoothAddress newValue)
        {
            RefreshDevice();
        }

        public string Title { get => _title; set => PropertyNotifier.SetAndRaiseIfNecessary(ref _title, value); }
        public string Msg { get => _msg; set => PropertyNotifier.SetAndRaiseIfNecessary(ref _msg, value); }
        public string ErrorMsg { get => _errorMsg; set => PropertyNotifier.SetAndRaiseIfNecessary(ref _errorMsg, value); }
        public string Img { get => _img; set => PropertyNotifier.SetAndRaiseIfNecessary(ref _img, value); }




        public AsyncDelegateCommand<int, bool> UsbAlreadyConnectedCommand { get; }

        private bool CanUsbAlreadyConnected() => true;

        /// <summary>
        /// Counts as success at once when the current service already comes from USB. Otherwise it
        /// asks the factory to connect a USB device and passes on that result.
        /// </summary>
        private async Task<bool> UsbAlreadyConnected(IProgress<int> progress)
        {
            if (DeviceEFIServiceFactory.Instance.DeviceEFIService?.Source == ConnectionSource.USB)
                return true;

            return await DeviceEFIServiceFactory.Instance.ConnectUsbPortDevice();
        }

        /// <summary>
        /// A false result moves to UsbTrouble, which offers the driver install; a true result
        /// changes nothing here.
        /// </summary>
        private void OnUsbAlreadyConnectedFinish(bool result)
        {
            if (!result)
            {
                State = States.UsbTrouble;
            }
        }

        private void OnUsbAlreadyConnectedError(Exception error) { ErrorMsg = error.Message; }


        public DelegateCommand InstallUsbDriverCommand { get; }

        /// <summary>
        /// Enabled only in the two USB-trouble states. OnStateChanged refreshes it on every state
        /// change.
        /// </summary>
        private bool CanInstallUsbDriver()
        {
            return State == States.UsbTrouble || State == States.StillUsbTrouble;
        }

        /// <summary>
        /// After the install, the shorter thirty-second timer runs. Unless the page leaves its
        /// current state first, StillUsbTrouble then shows the contact list.
        /// </summary>
        private void InstallUsbDriver()
        {
            MainWindowViewModel.InstallDriver(Wizard.UIService);

            _timer.Interval = TimeSpan.FromSeconds(30);
            _timer.Tick -= UsbTroubleState;
            _timer.Tick -= StillUsbTroubleState;
            _timer.Tick += StillUsbTroubleState;
            _timer.IsEnabled = true;
        }

        public DelegateCommand CheckPlatformNotSupportedCommand { get; private set; }
        /// <summary>
        /// Retry for an unsupported platform. If getting the Bluetooth client no longer throws, the
        /// page returns to waiting for USB and checks right away whether a USB service is already
        /// there. Otherwise only the error text is set and the state stays. The current F12 key
        /// state is passed through to the factory.
        /// </summary>
        private void CheckPlatformNotSupported()
        {
            try
            {
                ErrorMsg = string.Empty;
                DeviceEFIServiceFactory.Instance.GetBluetoothClient(Keyboard.IsKeyDown(Key.F12));
                State = States.WaitingUsbCon;
                OnServiceAvailable();
            }
            catch (PlatformNotSupportedException)
            {
                ErrorMsg = BluetoothWizardStrings.PlatformNotSupportedErrorMsg;
            }
        }


        public bool ShowCheckPlatformNotSupportedButton
        {
            get { return _showCheckPlatformNotSupportedButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showCheckPlatformNotSupportedButton, value); }
        }
        public bool ShowInstallDriverButton
        {
            get { return _showInstallDriverButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showInstallDriverButton, value); }
        }

        public bool ShowUsbAlreadyConnectedButton
        {
            get { return _showUsbAlreadyConnectedButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showUsbAlreadyConnectedButton, value); }
        }

        public bool ShowContactList
        {
            get { return _showContactList; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showContactList, value); }
        }

        private bool _pickDeviceInList;
        private States _oldState;

        /// <summary>
        /// Key under which PickDeviceInList is stored in the wizard context, through the attribute
        /// below.
        /// </summary>
        public const string PickDeviceInListContextKey = "InjecaoCompleta.Wizards.Bluetooth.DeviceWizardPage.PickDeviceInList";

        [WizardContextField(ContextKey = PickDeviceInListContextKey)]
        public bool PickDeviceInList
        {
            get { return _pickDeviceInList; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _pickDeviceInList, value, OnPickDeviceInListChanged); }
        }

        /// <summary>
        /// The current state is saved before switching to manual picking and restored when picking
        /// ends. So leaving the list returns to, say, UsbTrouble rather than to a fixed state.
        /// </summary>
        private void OnPickDeviceInListChanged(bool oldValue, bool newValue)
        {
            ActivatePickDeviceInListCommand.CallRaiseCanExecuteChanged();

            if (newValue)
            {
                _oldState = State;
                State = States.PickingDeviceFromList;
            }
            else
            {
                State = _oldState;
            }
        }

        public DelegateCommand ActivatePickDeviceInListCommand { get; }

        private bool CanActivatePickDeviceInList() => !PickDeviceInList;

        private void ActivatePickDeviceInList() => PickDeviceInList = true;

        public DelegateCommand DeactivatePickDeviceInListCommand { get; }

        private bool CanDeactivatePickDeviceInList() => PickDeviceInList;

        private void DeactivatePickDeviceInList() => PickDeviceInList = false;

        private bool _showSearchDevicesButton;
        private bool _showDeactivatePickDeviceInListButton;
        private bool _showActivatePickDeviceInListButton;

        public bool ShowSearchDevicesButton
        {
            get { return _showSearchDevicesButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showSearchDevicesButton, value); }
        }
        public bool ShowDeactivatePickDeviceInListButton
        {
            get { return _showDeactivatePickDeviceInListButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showDeactivatePickDeviceInListButton, value); }
        }
        public bool ShowActivatePickDeviceInListButton
        {
            get { return _showActivatePickDeviceInListButton; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _showActivatePickDeviceInListButton, value); }
        }

        public ObservableCollection<BluetoothDeviceInfo> DeviceList { get; }

        public AsyncDelegateCommand<int> SearchDevicesCommand { get; private set; }
        private bool CanSearchDevices()
        {
           
            return true;
        }

        /// <summary>
        /// Wraps the Begin/End discovery pair into a Task with FromAsync, asking for up to 255
        /// devices. The list is cleared only after discovery completes, so a failed search leaves
        /// the old entries in place.
        /// </summary>
        private async Task SearchDevices(IProgress<int> progress)
        {
            var client = DeviceEFIServiceFactory.Instance.GetBluetoothClient(Keyboard.IsKeyDown(Key.F12));

            var devices = await Task.Factory.FromAsync(
                (c, s) => client.BeginDiscoverDevices(255, true, true, true, false, c, s),
                client.EndDiscoverDevices, null);


            DeviceList.Clear();
            DeviceList.AddMany(devices);
        }

        private void OnSearchDevicesProgress(int progress)
        {

        }

        /// <summary>
        /// Selects the device matching BTAddress from the new list. If the page is still getting
        /// device info and nothing matched, it shows the error state instead of waiting.
        /// </summary>
        private void OnSearchDevicesFinish()
        {
            RefreshDevice();
            if (State == States.GettingDeviceInfo && Device == null)
            {
                State = States.ErrorGettingDeviceInfo;
            }

        }

        /// <summary>
        /// An unsupported platform also turns off the Bluetooth connection setting; any other error
        /// is shown with its message.
        /// </summary>
        private void OnSearchDevicesError(Exception error)
        {
            if (error is PlatformNotSupportedException)
            {
                Wizard.UIService.ShowMessage(BluetoothConfigStrings.ConnectionPlatformNotSupportedErrorTitle,
                    BluetoothConfigStrings.ConnectionPlatformNotSupportedErrorMsg, MessageIcon.Error);
                InjecaoCompletaSettings.Default.EnableBluetoothConnection = false;
            }
            else
            {
                Wizard.UIService.ShowMessage(BluetoothConfigStrings.ErrorDlgTitle, error.Message, MessageIcon.Error);
            }
        }

        /// <summary>
        /// Subscribes first so that a later service becomes visible, then probes the Bluetooth
        /// client once. Success runs the USB check at once, and PlatformNotSupportedException shows
        /// the unsupported state.
        /// </summary>
        public override void OnAttached()
        {
            base.OnAttached();
            DeviceEFIServiceFactory.Instance.ServiceAvailable += OnServiceAvailable;

            try
            {
                DeviceEFIServiceFactory.Instance.GetBluetoothClient(false);
                OnServiceAvailable();
            }
            catch (PlatformNotSupportedException)
            {
                State = States.PlatformNotSupported;
            }
        }

        /// <summary>
        /// Unsubscribing keeps a detached page from reacting to service events.
        /// </summary>
        public override void OnDetached()
        {
            base.OnDetached();
            DeviceEFIServiceFactory.Instance.ServiceAvailable -= OnServiceAvailable;
        }

        /// <summary>
        /// Next is allowed exactly while a device is selected. A device arriving during
        /// GettingDeviceInfo finishes the page through Done.
        /// </summary>
        protected override void OnDeviceChanged(BluetoothDeviceInfo oldValue, BluetoothDeviceInfo newValue)
        {
            base.OnDeviceChanged(oldValue, newValue);
            CanNext = newValue != null;

            if (State == States.GettingDeviceInfo && newValue != null)
            {
                State = States.Done;
            }
        }

        private void OnServiceAvailable(object sender, EventArgs e)
        {
            OnServiceAvailable();
        }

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
        /// Ignores any service that is not from USB, including no service at all. Otherwise it
        /// reads the parameters, stores the Bluetooth address (which tries a match against the
        /// current list) and starts discovery; OnSearchDevicesFinish retries the match. Any
        /// exception while reading parameters becomes ErrorGettingDeviceInfo. Being async void, it
        /// returns to its callers at the first await.
        /// </summary>
        private async void OnServiceAvailable()
        {
            var service = DeviceEFIServiceFactory.Instance.DeviceEFIService;

            if (service?.Source != ConnectionSource.USB)
            {
                return;
            }

            State = States.GettingDeviceInfo;

            try
            {
                var parameters = await service.GetParametersAsync(null);
                BTAddress = parameters.BtAddress;
                if (SearchDevicesCommand.CanExecute())
                {
                    SearchDevicesCommand.Execute();
                }
            }
            catch (Exception)
            {
                State = States.ErrorGettingDeviceInfo;
            }
        }

        /// <summary>
        /// Leaves Device untouched while no address is known. With an address but no match in the
        /// list, Device becomes null.
        /// </summary>
        private void RefreshDevice()
        {
            if (BTAddress != null)
            {
                Device = DeviceList.FirstOrDefault(n => n.DeviceAddress == BTAddress);
            }
        }

        public override WizardPage GetNextPage()
        {
            return new PairDeviceWizardPage();
        }
    }
}
