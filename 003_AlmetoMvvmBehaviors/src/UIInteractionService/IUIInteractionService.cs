/*
 * The dialogs a view model can request: a message, a yes/no question, and open and save file
 * paths.
 */
namespace UIInteractionService.Interfaces
{
    public interface IUIInteractionService
    {
        void ShowMessage(string title, string msg, MessageIcon icon);

        bool ShowQuestion(string title, string msg);

        string ShowOpenFileDialog(string filter);

        string ShowSaveFileDialog(string filter, string fileName);
    }
}
