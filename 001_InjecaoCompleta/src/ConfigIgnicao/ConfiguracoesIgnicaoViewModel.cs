/*
 * Exposes a ConfiguracoesIgnicao model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ConfigIgnicao
{
    public class ConfiguracoesIgnicaoViewModel : ModelViewModel<ConfiguracoesIgnicao>
    {
        public ConfiguracoesIgnicaoViewModel(ConfiguracoesIgnicao modelObject) : base(modelObject)
        {
        }
    }
}
