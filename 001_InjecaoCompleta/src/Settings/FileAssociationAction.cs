/*
 * Three choices for opening an associated file: main window, new window, or always ask.
 */
namespace InjecaoCompleta.Settings
{
    public enum FileAssociationAction
    {
        OpenMainWindow,
        OpenNewWindow,
        AlwaysAsk
    }
}
