using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    /// <summary>Throttle position (%) as the cell of a map (pedal to throttle, idle throttle opening).</summary>
    [Serializable]
    public class OperableTPS : TPS
    {
        public OperableTPS()
        {
        }

        public OperableTPS(decimal porcentagem)
            : base(porcentagem)
        {
        }
    }
}
