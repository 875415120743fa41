/*
 * Gives views the ComandoVariavel model through the inherited ModelObject property and adds
 * nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ComandoVar
{
    public class ComandoVariavelViewModel : ModelViewModel<ComandoVariavel>
    {
        public ComandoVariavelViewModel(ComandoVariavel modelObject) : base(modelObject)
        {
        }
    }
}
