/*
 * Exposes a SensorSonda model to the view through ModelObject, nothing more.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta
{
    public class SondaWindowViewModel : ModelViewModel<SensorSonda>
    {
        public SondaWindowViewModel(SensorSonda modelObject) : base(modelObject)
        {
        }
    }
}
