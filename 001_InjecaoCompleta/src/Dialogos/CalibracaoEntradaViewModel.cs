using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CalibracaoEntrada
{
    /// <summary>Calibration of one input: its calibration value within [MinCalibracao, MaxCalibracao], sent live to the module.</summary>
    public class CalibracaoEntradaViewModel : ModelViewModel<FuncaoEntrada>
    {
        public CalibracaoEntradaViewModel(FuncaoEntrada modelObject) : base(modelObject)
        {
        }
    }
}
