/*
 * The icon for ShowMessage; the WPF service shows Error as an error icon and any other value as
 * information.
 */
namespace UIInteractionService.Interfaces
{
    public enum MessageIcon
    {
        Information,
        Error
    }
}
