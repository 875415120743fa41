/*
 * Shows the IUIInteractionService dialogs with WPF's MessageBox and the Microsoft.Win32 file
 * dialogs, owned by the application's main window when there is one. The file methods return the
 * chosen path, or null when the user cancels.
 */
using System.Windows;
using Microsoft.Win32;
using UIInteractionService.Interfaces;

namespace UIInteractionService.Implementation
{
    public class UIInteractionService : IUIInteractionService
    {
        public void ShowMessage(string title, string msg, MessageIcon icon)
        {
            // Any value other than Error shows the information icon.
            var image = icon == MessageIcon.Error ? MessageBoxImage.Error : MessageBoxImage.Information;
            var owner = Application.Current?.MainWindow;
            // When there is no current application, no main window, or the window is not visible,
            // the box is shown without an owner.
            if (owner != null && owner.IsVisible)
            {
                MessageBox.Show(owner, msg, title, MessageBoxButton.OK, image);
            }
            else
            {
                MessageBox.Show(msg, title, MessageBoxButton.OK, image);
            }
        }

        public bool ShowQuestion(string title, string msg)
        {
            var owner = Application.Current?.MainWindow;
            var result = owner != null && owner.IsVisible
                ? MessageBox.Show(owner, msg, title, MessageBoxButton.YesNo, MessageBoxImage.Question)
                : MessageBox.Show(msg, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Only Yes returns true; No gives false.
            return result == MessageBoxResult.Yes;
        }

        public string ShowOpenFileDialog(string filter)
        {
            // CheckFileExists stops the dialog from accepting a typed name that does not exist.
            var dialog = new OpenFileDialog { Filter = filter, CheckFileExists = true };
            // ShowDialog returns a nullable bool, false or null when cancelled, and both of those
            // give a null path.
            return dialog.ShowDialog(Application.Current?.MainWindow) == true ? dialog.FileName : null;
        }

        public string ShowSaveFileDialog(string filter, string fileName)
        {
            // A null file name becomes empty, and OverwritePrompt asks for confirmation before an
            // existing file is chosen.
            var dialog = new SaveFileDialog { Filter = filter, FileName = fileName ?? string.Empty, OverwritePrompt = true };
            return dialog.ShowDialog(Application.Current?.MainWindow) == true ? dialog.FileName : null;
        }
    }
}
