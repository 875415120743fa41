/*
 * Exposes a CorteDesaceleracao model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CorteDesc
{
    public class CorteDesaceleracaoViewModel : ModelViewModel<CorteDesaceleracao>
    {
        public CorteDesaceleracaoViewModel(CorteDesaceleracao modelObject) : base(modelObject)
        {
        }
    }
}
