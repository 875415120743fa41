/*
 * Exposes a CorteAquecimento model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CorteAquec
{
    public class CorteAquecimentoViewModel : ModelViewModel<CorteAquecimento>
    {
        public CorteAquecimentoViewModel(CorteAquecimento modelObject) : base(modelObject)
        {
        }
    }
}
