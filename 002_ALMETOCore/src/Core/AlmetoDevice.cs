/*
 * Lists six AlmetoDevice values; BikeECU re-exposes the last two as constants.
 */
namespace ALMETO.Core
{
    public enum AlmetoDevice
    {
        Injecao8BicoPC817,
        Advanced,
        VeloxIgnitionModule,
        ALMETO_3410EGS,
        Fim,
        Fim2
    }
}
