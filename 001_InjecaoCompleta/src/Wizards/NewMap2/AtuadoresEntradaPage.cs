/*
 * Output-assignment page with two rows, titled Eletroventilador and Bomba de Combustível, to be
 * mapped onto the map's outputs; it then leads to FinalizarAssistentePage.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class AtuadoresEntradaPage : CfgSaidaPage
    {
        public AtuadoresEntradaPage()
        {
            Title = "Atuadores";
            Color = Colors.LightSalmon;
            // Both rows set CanOff, so either can stay off without blocking Next.
            Items.Add(new CfgSaidasItem
            {
                CanOff = true,
                TituloTable = "Eletroventilador",
                SaidaOption = FuncaoSaidaOption.EletroV1,
            });
            Items.Add(new CfgSaidasItem
            {
                CanOff = true,
                TituloTable = "Bomba de Combustível",
                SaidaOption = FuncaoSaidaOption.BombaCombustivel,
            });
        }

        public override WizardPage GetNextPage()
        {
            return new FinalizarAssistentePage();
        }
    }
}
