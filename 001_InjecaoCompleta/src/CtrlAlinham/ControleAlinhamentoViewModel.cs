/*
 * Exposes a ControleAlinhamento model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CtrlAlinham
{
    public class ControleAlinhamentoViewModel : ModelViewModel<ControleAlinhamento>
    {
        public ControleAlinhamentoViewModel(ControleAlinhamento modelObject) : base(modelObject)
        {
        }
    }
}
