/*
 * Adds one switchable item, titled "MAP externo" and bound to FuncaoEntradaOption.MapExterno, to
 * the inherited input list; Next goes to InjecaoBancaAPage.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class MapPage : CfgEntradasPage
    {
        public MapPage()
        {
            Title = "Sensor MAP";
            Color = Colors.LightSalmon;
            Items.Add(new CfgEntradasItem
            {
                CanOff = true,
                TituloTable = "MAP externo",
                EntradaOption = FuncaoEntradaOption.MapExterno,
            });
        }

        public override WizardPage GetNextPage()
        {
            return new InjecaoBancaAPage();
        }
    }
}
