/*
 * Generic Mapa of OperableSonda over TCarga and RPM, adding two maximum-correction settings and
 * the probe sensor; only CorrecaoMaximaRetira starts non-null.
 */
using System;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class MapaSonda<TCarga> : Mapa<OperableSonda, TCarga, RPM>
    {
        public CorrecaoMaximaSonda CorrecaoMaxima { get; set; }

        public CorrecaoMaximaSonda CorrecaoMaximaRetira { get; set; } = new CorrecaoMaximaSonda();

        public SensorSonda SensorSonda { get; set; }
    }
}
