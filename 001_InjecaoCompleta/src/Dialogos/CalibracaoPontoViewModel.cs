/*
 * Exposes a ConfiguracoesIgnicao model, the same type ConfiguracoesIgnicaoViewModel wraps, through
 * ModelObject.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CalibracaoPonto
{
    public class CalibracaoPontoViewModel : ModelViewModel<ConfiguracoesIgnicao>
    {
        public CalibracaoPontoViewModel(ConfiguracoesIgnicao modelObject) : base(modelObject)
        {
        }
    }
}
