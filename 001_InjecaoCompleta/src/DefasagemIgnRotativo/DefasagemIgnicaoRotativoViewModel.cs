/*
 * Wraps a DefasagemIgnicaoRotativo model object in the shared ModelViewModel base and adds no
 * members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.DefasagemIgnRotativo
{
    public class DefasagemIgnicaoRotativoViewModel : ModelViewModel<DefasagemIgnicaoRotativo>
    {
        public DefasagemIgnicaoRotativoViewModel(DefasagemIgnicaoRotativo modelObj) : base(modelObj)
        {
        }
    }
}
