/*
 * Wizard page where the user picks either the standard harness or a custom one. Each command sets
 * ChicotePadrao, which the attribute ties to a context key, and then executes the wizard's Next
 * command. CanNext is cleared while the page is attached and set back on detach. GetNextPage skips
 * straight to the finish page for the standard harness and continues to MapPage otherwise.
 */
using System.Windows.Media;
using Almeto.Mvvm;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class EntradasSaidasPage : NewMap2WizardPage
    {
        public const string ChicotePadraoContextKey =
            "t8000.Wizards.NewMap2.EntradasSaidasPage.ChicotePadrao";

        public EntradasSaidasPage() :
            base()
        {
            Title = "Entradas e Saídas";

            Color = Colors.LightSalmon;

            PadraoCommand = new DelegateCommand(Padrao);
            PersonalizadoCommand = new DelegateCommand(Personalizado);
        }

        [WizardContextField(ContextKey = ChicotePadraoContextKey)]
        public bool ChicotePadrao { get; private set; }

        public DelegateCommand PadraoCommand { get; }
        public void Padrao()
        {
            // Set before advancing because GetNextPage reads it to choose the following page.
            ChicotePadrao = true;
            Wizard.NextCommand.Execute(null);
        }

        public DelegateCommand PersonalizadoCommand { get; }
        private void Personalizado()
        {
            ChicotePadrao = false;
            Wizard.NextCommand.Execute(null);
        }

        public override void OnAttached()
        {
            base.OnAttached();
            CanNext = false;
        }

        public override void OnDetached()
        {
            base.OnDetached();
            CanNext = true;
        }

        public override WizardPage GetNextPage()
        {
            // Caso o usuário tenha escolhido o chicote padrão.
            if (ChicotePadrao)
                return new FinalizarAssistentePage();
            else
                return new MapPage();
        }
    }
}
