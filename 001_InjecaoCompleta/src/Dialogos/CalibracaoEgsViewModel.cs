/*
 * Exposes an AjusteStrainGage model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EGS;

namespace InjecaoCompleta.CalibracaoEgs
{
    public class CalibracaoEgsViewModel : ModelViewModel<AjusteStrainGage>
    {
        public CalibracaoEgsViewModel(AjusteStrainGage modelObject) : base(modelObject)
        {
        }
    }
}
