/*
 * Exposes an AcionamentoMAP model object to the view through ModelViewModel, adding no members of
 * its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class AcionamentoMAPViewModel : ModelViewModel<AcionamentoMAP>
    {
        public AcionamentoMAPViewModel(AcionamentoMAP modelObject) : base(modelObject)
        {
        }
    }
}
