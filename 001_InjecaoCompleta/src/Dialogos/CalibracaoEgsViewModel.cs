using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EGS;

namespace InjecaoCompleta.CalibracaoEgs
{
    /// <summary>Calibration of the gear-shift strain gauge (EGS): its sensitivity and temperature compensation.</summary>
    public class CalibracaoEgsViewModel : ModelViewModel<AjusteStrainGage>
    {
        public CalibracaoEgsViewModel(AjusteStrainGage modelObject) : base(modelObject)
        {
        }
    }
}
