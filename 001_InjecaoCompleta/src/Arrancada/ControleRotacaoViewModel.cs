/*
 * Wraps a ControleRotacao model through ModelViewModel<ControleRotacao>, adding no members of its
 * own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class ControleRotacaoViewModel : ModelViewModel<ControleRotacao>
    {
        public ControleRotacaoViewModel(ControleRotacao modelObject) : base(modelObject)
        {
        }
    }
}
