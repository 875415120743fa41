using TinyMessenger;
using ALMETO.Infrastructure;
using InjecaoCompleta.Messages;
using Almeto.Mvvm;

namespace InjecaoCompleta.Settings
{
    public enum SensorExternoPreDefinido
    {
        Nenhum,
        Configuravel,
        Egt
    }
}
