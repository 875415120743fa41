using System;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Model
{
    /// <summary>Mapa da sonda (por rotação e carga TCarga) com as correções máximas e o sensor de sonda do mapa.</summary>
    [Serializable]
    public class MapaSonda<TCarga> : Mapa<OperableSonda, TCarga, RPM>
    {
        public CorrecaoMaximaSonda CorrecaoMaxima { get; set; }

        public CorrecaoMaximaSonda CorrecaoMaximaRetira { get; set; } = new CorrecaoMaximaSonda();

        public SensorSonda SensorSonda { get; set; }
    }
}
