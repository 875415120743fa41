/*
 * Hands a CorteSegurancaAposTwoStep model to ModelViewModel<CorteSegurancaAposTwoStep> and
 * declares nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class CorteSegurancaAposTwoStepViewModel : ModelViewModel<CorteSegurancaAposTwoStep>
    {
        public CorteSegurancaAposTwoStepViewModel(CorteSegurancaAposTwoStep modelObject) : base(modelObject)
        {
        }
    }
}
