namespace UIInteractionService.Interfaces
{
    /// <summary>
    /// What a view model asks of the user interface without knowing the view: messages to the user.
    /// </summary>
    public interface IUIInteractionService
    {
        void ShowMessage(string title, string msg, MessageIcon icon);
    }
}
