/*
 * Exposes a ConfiguracoesCan model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ConfigCan
{
    public class ConfiguracoesCanViewModel : ModelViewModel<ConfiguracoesCan>
    {
        public ConfiguracoesCanViewModel(ConfiguracoesCan modelObject) : base(modelObject)
        {
        }
    }
}
