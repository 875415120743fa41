/*
 * Exposes an AjusteBooster model object to the view through ModelViewModel, with no members of its
 * own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EBC;

namespace InjecaoCompleta.EBC
{
    public class ControleBoosterViewModel : ModelViewModel<AjusteBooster>
    {
        public ControleBoosterViewModel(AjusteBooster modelObject) : base(modelObject)
        {
        }
    }
}
