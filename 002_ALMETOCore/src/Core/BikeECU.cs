namespace ALMETO.Core
{
    /// <summary>The motorcycle injection modules (FIM and its successor FIM 2) among the AlmetoDevice models.</summary>
    public static class BikeECU
    {
        public const AlmetoDevice Fim = AlmetoDevice.Fim;

        public const AlmetoDevice Fim2 = AlmetoDevice.Fim2;
    }
}
