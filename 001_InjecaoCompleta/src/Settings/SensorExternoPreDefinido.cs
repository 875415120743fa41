/*
 * Three external-sensor presets, Nenhum, Configuravel and Egt, implicitly numbered 0 to 2.
 */
using ALMETO.Infrastructure;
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
