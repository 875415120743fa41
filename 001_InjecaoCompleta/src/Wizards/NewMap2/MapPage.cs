using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// Custom harness, first step: the input of the external MAP sensor, if any.
    /// </summary>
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
