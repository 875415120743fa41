/*
 * Exposes a ConfiguracoesInjecao model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ConfigInjecao
{
    public class ConfiguracoesInjecaoViewModel : ModelViewModel<ConfiguracoesInjecao>
    {
        public ConfiguracoesInjecaoViewModel(ConfiguracoesInjecao modelObject) : base(modelObject)
        {
        }
    }
}
