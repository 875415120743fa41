/*
 * Passes a CheckControl model object straight to ModelViewModel and declares no members.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Alertas
{
    public class CheckControlViewModel : ModelViewModel<CheckControl>
    {
        public CheckControlViewModel(CheckControl modelObject) : base(modelObject)
        {
        }
    }
}
