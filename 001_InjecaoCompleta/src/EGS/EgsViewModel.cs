/*
 * Exposes an AjusteStrainGage model object to the view, adding no members of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EGS;

namespace InjecaoCompleta.EGS
{
    public class EgsViewModel : ModelViewModel<AjusteStrainGage>
    {
        public EgsViewModel(AjusteStrainGage modelObject) : base(modelObject)
        {
        }
    }
}
