/*
 * Exposes a ConfiguracoesSensorVelocidade model through ModelObject;
 * ConfiguracoesSensorVelocidadeViewModel wraps the same model type.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ConfigSensorVelocidade
{
    public class ConfigAvancadaSensorVelViewModel : ModelViewModel<ConfiguracoesSensorVelocidade>
    {
        public ConfigAvancadaSensorVelViewModel(ConfiguracoesSensorVelocidade modelObject) : base(modelObject)
        {
        }
    }
}
