/*
 * Exposes a ComandoVariavelPwmConfig model to the view through the inherited ModelObject, with no
 * members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ComandoVar
{
    public class ComandoVariavelPwmContentViewModel : ModelViewModel<ComandoVariavelPwmConfig>
    {
        public ComandoVariavelPwmContentViewModel(ComandoVariavelPwmConfig modelObject) : base(modelObject)
        {
        }
    }
}
