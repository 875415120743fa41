namespace ALMETO.Infrastructure.ViewModels
{
    /// <summary>What a screen does on any map view model, whatever its cells and axes.</summary>
    public interface IMapaViewModel
    {
        bool IsSimplificadoLinhas { get; set; }

        void DisableMaxAndMinVerification();

        void EnableMaxAndMinVerification();

        void InverterLinhas();
    }
}
