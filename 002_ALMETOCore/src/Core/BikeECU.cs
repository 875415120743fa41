/*
 * Exposes the Fim and Fim2 AlmetoDevice values as named constants.
 */
namespace ALMETO.Core
{
    public static class BikeECU
    {
        public const AlmetoDevice Fim = AlmetoDevice.Fim;

        public const AlmetoDevice Fim2 = AlmetoDevice.Fim2;
    }
}
