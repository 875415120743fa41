/*
 * Builds the main window and, right after its XAML loads, asks the EFI device service to connect
 * the USB device.
 */
using System.Windows;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DeviceEFIServiceFactory.Instance.ConnectUsbPortDevice();
        }
    }
}
