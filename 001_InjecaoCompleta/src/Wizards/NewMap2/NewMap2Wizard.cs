/*
 * Keeps the given SFI map as a property that its pages read and change directly, and starts on
 * CaracteristicasMotorPage.
 */
using InjecaoCompleta.Model;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public class NewMap2Wizard : Wizard
    {
        public NewMap2Wizard(SFI mapa, IUIInteractionService uiService)
            : base(uiService)
        {
            Mapa = mapa;
            Start(new CaracteristicasMotorPage());
        }

        public SFI Mapa { get; }
    }
}
