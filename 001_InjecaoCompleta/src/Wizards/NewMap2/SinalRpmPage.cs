using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// The rotation signal: the sensor of the trigger wheel.
    /// </summary>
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
