namespace ALMETO.Core
{
    /// <summary>The Almeto module a map is made for (SFI.Modulo); option attributes name the modules that have an option.</summary>
    public enum AlmetoDevice
    {
        Injecao8BicoPC817,
        Advanced,
        VeloxIgnitionModule,
        ALMETO_3410EGS
    }
}
