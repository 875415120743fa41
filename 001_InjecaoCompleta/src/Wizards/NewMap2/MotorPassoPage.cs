/*
 * Fills the inherited output list with four items, A1, A2, B1 and B2, each bound to its matching
 * MotorPasso FuncaoSaidaOption value. Next goes to AtuadoresEntradaPage, the same page that
 * SolenoideLentaPage leads to.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class MotorPassoPage : CfgSaidaPage
    {
        public MotorPassoPage()
        {
            Title = "Motor de Passo";
            Color = Colors.LightSalmon;
            Items.Add(new CfgSaidasItem { TituloTable = "A1", SaidaOption = FuncaoSaidaOption.MotorPassoA1 });
            Items.Add(new CfgSaidasItem { TituloTable = "A2", SaidaOption = FuncaoSaidaOption.MotorPassoA2 });
            Items.Add(new CfgSaidasItem { TituloTable = "B1", SaidaOption = FuncaoSaidaOption.MotorPassoB1 });
            Items.Add(new CfgSaidasItem { TituloTable = "B2", SaidaOption = FuncaoSaidaOption.MotorPassoB2 });
        }

        public override WizardPage GetNextPage()
        {
            return new AtuadoresEntradaPage();
        }
    }
}
