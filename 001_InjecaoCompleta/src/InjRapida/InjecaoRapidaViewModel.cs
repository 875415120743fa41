/*
 * Exposes an InjecaoRapida model object to the view, adding no members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.InjRapida
{
    public class InjecaoRapidaViewModel : ModelViewModel<InjecaoRapida>
    {
        public InjecaoRapidaViewModel(InjecaoRapida modelObject) : base(modelObject)
        {
        }
    }
}
