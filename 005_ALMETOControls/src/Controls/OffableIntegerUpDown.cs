using Xceed.Wpf.Toolkit;

namespace ALMETO.Controls
{
    /// <summary>
    /// Integer up/down for a field that the module can have switched off (an offable field): an empty text gives a
    /// null Value, which is the field switched off.
    /// </summary>
    public class OffableIntegerUpDown : IntegerUpDown
    {
    }
}
