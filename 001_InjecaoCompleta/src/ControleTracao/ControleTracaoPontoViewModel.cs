/*
 * Exposes a ControleTracaoPonto model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleTracao
{
    public class ControleTracaoPontoViewModel : ModelViewModel<ControleTracaoPonto>
    {
        public ControleTracaoPontoViewModel(ControleTracaoPonto modelObject) : base(modelObject)
        {
        }
    }
}
