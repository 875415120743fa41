/*
 * Wraps an AcionamentoParaquedas model object for the view, adding no members beyond
 * ModelViewModel.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EBC;

namespace InjecaoCompleta.EBC
{
    public class AcionamentoParaquedasViewModel : ModelViewModel<AcionamentoParaquedas>
    {
        public AcionamentoParaquedasViewModel(AcionamentoParaquedas modelObject) : base(modelObject)
        {
        }
    }
}
