/*
 * Wizard page for the single bank B injector output, labeled B-1. After it, the wizard goes to
 * MotorPassoPage when the idle actuator stored in the context is MotorPasso and to
 * SolenoideLentaPage otherwise.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class InjecaoBancaBPage : CfgSaidaPage
    {
        public InjecaoBancaBPage(bool[] ckd = null) :
            base()
        {
            Title = "Injeção Banca B";
            Color = Colors.LightSalmon;

            Items.Add(new CfgSaidasItem()
            {
                TituloTable = string.Format(
                    InjecaoCompleta.Resources.Strings.FuncoesEntradasSaidasStrings.InjecaoLabel,
                    "B-1"),
                SaidaOption = FuncaoSaidaOption.SaidaInjetorSuplementar1
            });
        }

        public override WizardPage GetNextPage()
        {
            // Reads the value SensoresAtuadoresPage stored; the unboxing cast requires it to be an
            // AtuadorLenta.
            AtuadorLenta al = (AtuadorLenta)
                Wizard.Context[SensoresAtuadoresPage.AtuadorLentaContextKey];

            if (al == AtuadorLenta.MotorPasso)
                return new MotorPassoPage();
            else
                return new SolenoideLentaPage();
        }

        private static readonly FuncoesEntradasSaidas.FuncaoSaidaOptionToStringConverter _converter =
            new FuncoesEntradasSaidas.FuncaoSaidaOptionToStringConverter();
    }
}
