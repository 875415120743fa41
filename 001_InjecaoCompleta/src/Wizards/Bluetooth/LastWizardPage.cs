/*
 * Final Bluetooth wizard page: on attach it sets its title and closing message, disables Next and
 * marks itself as final.
 */
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.Wizards.Bluetooth
{
    internal class LastWizardPage : BluetoothWizardPage
    {
        public string Title { get; private set; }
        public string Msg { get; private set; }

        public override void OnAttached()
        {
            base.OnAttached();
            Title = BluetoothWizardStrings.ConnectionBluetoothTitle;
            Msg = BluetoothWizardStrings.LastMsg;
            CanNext = false;
            IsFinal = true;
        }
    }
}
