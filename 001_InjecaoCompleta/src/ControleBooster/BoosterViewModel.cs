/*
 * Exposes a Booster model to the view through ModelObject, nothing more.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleBooster
{
    public class BoosterViewModel : ModelViewModel<Booster>
    {
        public BoosterViewModel(Booster modelObject) : base(modelObject)
        {
        }
    }
}
