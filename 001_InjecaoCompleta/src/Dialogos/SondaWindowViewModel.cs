using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta
{
    /// <summary>The lambda sensor of the map, shown beside the screen while tuning.</summary>
    public class SondaWindowViewModel : ModelViewModel<SensorSonda>
    {
        public SondaWindowViewModel(SensorSonda modelObject) : base(modelObject)
        {
        }
    }
}
