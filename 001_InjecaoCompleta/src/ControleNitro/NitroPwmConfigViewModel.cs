/*
 * Exposes a NitroPwmConfig model to the view through ModelObject, with no extra members.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleNitro
{
    public class NitroPwmConfigViewModel : ModelViewModel<NitroPwmConfig>
    {
        public NitroPwmConfigViewModel(NitroPwmConfig modelObject) : base(modelObject)
        {
        }
    }
}
