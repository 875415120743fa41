/*
 * Wraps a ShiftLightControl model in the generic ModelViewModel base and adds nothing of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ShiftLight
{
    public class ShiftLightControlViewModel : ModelViewModel<ShiftLightControl>
    {
        public ShiftLightControlViewModel(ShiftLightControl modelObject) : base(modelObject)
        {
        }
    }
}
