/*
 * Exposes a Nitro model to the view through ModelObject, nothing more.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleNitro
{
    public class NitroViewModel : ModelViewModel<Nitro>
    {
        public NitroViewModel(Nitro modelObject) : base(modelObject)
        {
        }
    }
}
