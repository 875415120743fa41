/*
 * Exposes an InjecaoRapidaV2 model object to the view, adding no members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.InjRapida
{
    public class InjecaoRapidaV2ViewModel : ModelViewModel<InjecaoRapidaV2>
    {
        public InjecaoRapidaV2ViewModel(InjecaoRapidaV2 modelObject) : base(modelObject)
        {
        }
    }
}
