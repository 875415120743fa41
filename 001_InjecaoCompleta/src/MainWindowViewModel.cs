/*
 * Installs the module's USB driver from the Driver folder beside the executable by running pnputil
 * with elevation, showing each problem it detects as an error message through the UI service.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using InjecaoCompleta.Resources.Strings;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta
{
    public partial class MainWindowViewModel
    {
        public const string DriverFolder = "Driver";

        public static void InstallDriver(IUIInteractionService uiService)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DriverFolder);
            // At least one .inf file must exist before elevation is asked for; a Driver folder
            // holding only other files is reported as not found, with the folder path in the
            // message.
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, "*.inf").Length == 0)
            {
                uiService.ShowMessage(MainWindowStrings.InstallDriverDlgTitle,
                    string.Format(MainWindowStrings.DriverNotFoundDlgMsg, folder), MessageIcon.Error);
                return;
            }

            try
            {
                // pnputil gets the wildcard path folder\*.inf; Process.Start does not wait for it
                // to finish, so its outcome is not reported here.
                Process.Start(new ProcessStartInfo("pnputil.exe",
                    string.Format("/add-driver \"{0}\" /install", Path.Combine(folder, "*.inf")))
                {
                    // The runas verb only takes effect with UseShellExecute set, and it raises the
                    // elevation prompt.
                    UseShellExecute = true,
                    Verb = "runas",
                });
            }
            catch (Win32Exception e)
            {
                // A Win32Exception, such as when the elevation prompt is declined, is shown with
                // its own message.
                uiService.ShowMessage(MainWindowStrings.InstallDriverDlgTitle, e.Message, MessageIcon.Error);
            }
        }
    }
}
