/*
 * Wraps a LimitadorRotacao model object for the view through ModelViewModel, adding no members of
 * its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.LimRotacao
{
    public class LimitadorRotacaoViewModel : ModelViewModel<LimitadorRotacao>
    {
        public LimitadorRotacaoViewModel(LimitadorRotacao modelObject) : base(modelObject)
        {
        }
    }
}
