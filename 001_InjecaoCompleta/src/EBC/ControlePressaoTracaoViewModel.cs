/*
 * Wraps a ControlePressaoTracao model object for the view through ModelViewModel, adding no
 * members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EBC;

namespace InjecaoCompleta.EBC
{
    public class ControlePressaoTracaoViewModel : ModelViewModel<ControlePressaoTracao>
    {
        public ControlePressaoTracaoViewModel(ControlePressaoTracao modelObject) : base(modelObject)
        {
        }
    }
}
