/*
 * Adds a single output item bound to FuncaoSaidaOption.SolenoideLenta to the inherited list; like
 * MotorPassoPage, it continues to AtuadoresEntradaPage.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class SolenoideLentaPage : CfgSaidaPage
    {
        public SolenoideLentaPage()
        {
            Title = "Solenoide de Lenta";
            Color = Colors.LightSalmon;
            Items.Add(new CfgSaidasItem { TituloTable = "Solenoide", SaidaOption = FuncaoSaidaOption.SolenoideLenta });
        }

        public override WizardPage GetNextPage()
        {
            return new AtuadoresEntradaPage();
        }
    }
}
