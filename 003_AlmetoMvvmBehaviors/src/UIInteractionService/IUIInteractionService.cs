namespace UIInteractionService.Interfaces
{
    /// <summary>
    /// What a view model asks of the user interface without knowing the view: messages to the user, yes/no questions
    /// and the choice of a file to open or to save.
    /// </summary>
    public interface IUIInteractionService
    {
        void ShowMessage(string title, string msg, MessageIcon icon);

        /// <summary>Asks a yes/no question; true when the user answers yes.</summary>
        bool ShowQuestion(string title, string msg);

        /// <summary>Lets the user pick an existing file (filter as "Name|*.ext|..."); null when cancelled.</summary>
        string ShowOpenFileDialog(string filter);

        /// <summary>Lets the user pick where to save (filter as "Name|*.ext|...", fileName proposed); null when cancelled.</summary>
        string ShowSaveFileDialog(string filter, string fileName);
    }
}
