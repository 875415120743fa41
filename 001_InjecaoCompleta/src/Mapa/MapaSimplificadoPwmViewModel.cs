/*
 * A map view model over an IMapa with PWM values indexed by two RPM axes.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Mapa
{
    public class MapaSimplificadoPwmViewModel : MapaRPMRPMViewModel<PWM>
    {
        /// <summary>
        /// Passes the map straight to the base class and adds nothing else.
        /// </summary>
        public MapaSimplificadoPwmViewModel(IMapa<PWM, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
