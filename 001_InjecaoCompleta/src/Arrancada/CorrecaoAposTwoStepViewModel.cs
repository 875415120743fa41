/*
 * Wraps a CorrecaoAposTwoStep model through ModelViewModel<CorrecaoAposTwoStep>, adding no members
 * of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class CorrecaoAposTwoStepViewModel : ModelViewModel<CorrecaoAposTwoStep>
    {
        public CorrecaoAposTwoStepViewModel(CorrecaoAposTwoStep modelObject) : base(modelObject)
        {
        }
    }
}
