/*
 * Base for the Bluetooth wizard pages, which share one chosen device through the wizard context.
 * When the wizard leaves a page, it copies Device into the context under DeviceContextKey. When a
 * page without a device is attached, it takes the device from there.
 */
using InTheHand.Net.Sockets;

namespace InjecaoCompleta.Wizards.Bluetooth
{
    internal abstract class BluetoothWizardPage : WizardPage
    {
        public const string DeviceContextKey = "InjecaoCompleta.Wizards.Bluetooth.BluetoothWizardPage.Device";

        private BluetoothDeviceInfo _device;

        [WizardContextField(ContextKey = DeviceContextKey)]
        public BluetoothDeviceInfo Device
        {
            get { return _device; }
            set { SetAndRaiseIfNecessary(ref _device, value, OnDeviceChanged); }
        }

        protected virtual void OnDeviceChanged(BluetoothDeviceInfo oldValue, BluetoothDeviceInfo newValue)
        {
        }

        public override void OnAttached()
        {
            base.OnAttached();
            object device;
            // The null check keeps a device the page already holds, for example when Back shows
            // this same instance again.
            if (Device == null && Wizard.Context.TryGetValue(DeviceContextKey, out device))
            {
                Device = (BluetoothDeviceInfo)device;
            }
        }
    }
}
