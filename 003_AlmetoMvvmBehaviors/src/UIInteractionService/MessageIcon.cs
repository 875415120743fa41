namespace UIInteractionService.Interfaces
{
    /// <summary>
    /// The icon shown with a message.
    /// </summary>
    public enum MessageIcon
    {
        Information,
        Error
    }
}
