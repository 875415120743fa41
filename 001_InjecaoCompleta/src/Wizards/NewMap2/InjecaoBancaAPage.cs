/*
 * Wizard page for choosing the outputs of the bank A injectors. The constructor adds entries for
 * A-1 and A-2, and on attach the A-2 entry is shown only for the cylinder count and mode
 * combinations checked there. Navigation continues to bank B when its mode is not Desligado.
 * Otherwise it goes to the idle actuator page chosen from the value SensoresAtuadoresPage stored
 * in the context.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class InjecaoBancaAPage : CfgSaidaPage
    {
        public InjecaoBancaAPage() :
            base()
        {
            Title = "Injeção Banca A";
            Color = Colors.LightSalmon;

            Items.Add(new CfgSaidasItem()
            {
                TituloTable = string.Format(
                    InjecaoCompleta.Resources.Strings.FuncoesEntradasSaidasStrings.InjecaoLabel,
                    "A-1"),
                SaidaOption = FuncaoSaidaOption.SaidaInjetor1
            });
            Items.Add(new CfgSaidasItem()
            {
                TituloTable = string.Format(
                    InjecaoCompleta.Resources.Strings.FuncoesEntradasSaidasStrings.InjecaoLabel,
                    "A-2"),
                SaidaOption = FuncaoSaidaOption.SaidaInjetor2
            });
        }

        public override void OnAttached()
        {
            base.OnAttached();

            SFI sfi = Wizard.Mapa;

            ConfiguracoesIgnicao cfgsI = sfi.ConfiguracoesIgnicao;
            ConfiguracoesInjecao cfgsIj = sfi.ConfiguracoesInjecao;

            // Tirando o "visível" da saída da banca A do injetor 2 caso o número de
            // cilindros permita.
            bool visible = cfgsI.NumeroCilindros == 2 &&
                cfgsIj.ModoInjecaoA == ModoInjecaoA.Sequencial ||
                cfgsI.NumeroCilindros > 3 &&
                cfgsIj.ModoInjecaoA == ModoInjecaoA.Alternado;

            // Items[1] is the A-2 entry, because it was added second in the constructor. Since &&
            // binds tighter than ||, A-2 shows for 2 cylinders in Sequencial or more than 3 in
            // Alternado. Example: 4 cylinders in Alternado shows it, while 2 cylinders in
            // Alternado hides it.
            Items[1].IsVisible = visible;
        }

        public override WizardPage GetNextPage()
        {
            ConfiguracoesInjecao configs = Wizard.Mapa.ConfiguracoesInjecao;
            if (configs.ModoInjecaoB != ModoInjecaoB.Desligado)
                return new InjecaoBancaBPage();

            // Only MotorPasso leads to MotorPassoPage; any other stored value goes to
            // SolenoideLentaPage.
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
