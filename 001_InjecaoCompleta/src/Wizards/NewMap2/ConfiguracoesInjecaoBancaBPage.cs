using System;
using System.Windows.Media;
using InjecaoCompleta.ConfigInjecao;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// Bank B injection settings page. The next page is always SensoresAtuadoresPage.
    /// </summary>
    internal class ConfiguracoesInjecaoBancaBPage : NewMap2WizardPage
    {
        public OptionCollection<ModoInjecaoB> ModoInjecaoOptions { get; } =
            OptionCollection<ModoInjecaoB>.FromEnum(new ModoInjecaoConverter());

        public ConfiguracoesInjecaoBancaBPage()
        {
            Title = "Configurações de Injeção";
            Color = Colors.SlateGray;
        }

        /// <summary>
        /// Runs on every attach, so Sequencial availability follows the current cylinder count.
        /// </summary>
        public override void OnAttached()
        {
            base.OnAttached();

            SFI sfi = Wizard.Mapa;

            // O modo sequencial da banca B só é habilitado com um cilindro
            ModoInjecaoOptions.GetOption(ModoInjecaoB.Sequencial).IsEnabled =
                sfi.ConfiguracoesIgnicao.NumeroCilindros == 1;

            // Ajustar o modo de injeção da B caso o modo selecionado esteja
            // desabilitado.
            while (!ModoInjecaoOptions.GetOption(
                    Wizard.Mapa.ConfiguracoesInjecao.ModoInjecaoB).IsEnabled)
            {
                // Steps to the next enum member until an enabled option is found. The IsDefined
                // reset must come before the next GetOption, because the collection only holds
                // defined members.
                ++Wizard.Mapa.ConfiguracoesInjecao.ModoInjecaoB;
                // Evitando ir para o zero, caso todos os modos estivessem desabilitados
                // (o que não é pra ocorrer).
                if (!Enum.IsDefined(typeof(ModoInjecaoB),
                    Wizard.Mapa.ConfiguracoesInjecao.ModoInjecaoB))
                    Wizard.Mapa.ConfiguracoesInjecao.ModoInjecaoB = ModoInjecaoB.Normal;
            }
        }

        public override WizardPage GetNextPage()
        {
            return new SensoresAtuadoresPage();
        }
    }
}
