/*
 * Exposes a FuncaoEntrada model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CalibracaoEntrada
{
    public class CalibracaoEntradaViewModel : ModelViewModel<FuncaoEntrada>
    {
        public CalibracaoEntradaViewModel(FuncaoEntrada modelObject) : base(modelObject)
        {
        }
    }
}
