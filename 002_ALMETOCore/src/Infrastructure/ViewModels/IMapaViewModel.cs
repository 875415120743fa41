/*
 * The contract a map view-model offers: a simplified-rows flag, switching max/min verification off
 * and on, and reversing row order.
 */
namespace ALMETO.Infrastructure.ViewModels
{
    public interface IMapaViewModel
    {
        bool IsSimplificadoLinhas { get; set; }

        void DisableMaxAndMinVerification();

        void EnableMaxAndMinVerification();

        void InverterLinhas();
    }
}
