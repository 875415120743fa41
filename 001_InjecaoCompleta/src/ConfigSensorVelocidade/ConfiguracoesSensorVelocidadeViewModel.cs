/*
 * Exposes a ConfiguracoesSensorVelocidade model to the view through the inherited ModelObject,
 * adding no state or commands.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ConfigSensorVelocidade
{
    public class ConfiguracoesSensorVelocidadeViewModel : ModelViewModel<ConfiguracoesSensorVelocidade>
    {
        public ConfiguracoesSensorVelocidadeViewModel(ConfiguracoesSensorVelocidade modelObject) : base(modelObject)
        {
        }
    }
}
