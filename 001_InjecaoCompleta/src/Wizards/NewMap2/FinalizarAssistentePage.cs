/*
 * Last wizard page: on attach it turns off Next and marks itself final, and it holds no fields of
 * its own.
 */
using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class FinalizarAssistentePage : NewMap2WizardPage
    {
        public FinalizarAssistentePage() :
            base()
        {
            Title = "Finalizar Assistente";

            Color = Colors.Green;
        }

        public override void OnAttached()
        {
            base.OnAttached();

            CanNext = false;
            IsFinal = true;
        }
    }
}
