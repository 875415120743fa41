/*
 * Shows a title and colour with no editable values and always leads to SinalFasePage.
 */
using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class SinalRpmPage : NewMap2WizardPage
    {
        public SinalRpmPage()
        {
            Title = "Sinal de Rotação";
            Color = Colors.SlateGray;
        }

        public override WizardPage GetNextPage()
        {
            return new SinalFasePage();
        }
    }
}
