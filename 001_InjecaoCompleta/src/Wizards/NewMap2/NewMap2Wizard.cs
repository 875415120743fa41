using InjecaoCompleta.Model;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// The other version's new-map wizard: its pages set up Mapa step by step, from the engine's characteristics to
    /// the outputs of a custom harness. Nothing in the program opens it.
    /// </summary>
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
