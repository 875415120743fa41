using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CalibracaoPonto
{
    /// <summary>
    /// Ignition timing check: while the module holds the advance fixed, the user aligns the trigger wheel settings
    /// (sent live to the module) until the timing light agrees.
    /// </summary>
    public class CalibracaoPontoViewModel : ModelViewModel<ConfiguracoesIgnicao>
    {
        public CalibracaoPontoViewModel(ConfiguracoesIgnicao modelObject) : base(modelObject)
        {
        }
    }
}
