/*
 * Exposes a DebitoCombustivel model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.DebCombustivel
{
    public class DebitoCombustivelViewModel : ModelViewModel<DebitoCombustivel>
    {
        public DebitoCombustivelViewModel(DebitoCombustivel modelObject) : base(modelObject)
        {
        }
    }
}
