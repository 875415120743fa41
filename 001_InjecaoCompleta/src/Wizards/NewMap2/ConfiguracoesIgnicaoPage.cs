/*
 * Wizard page for ignition settings that offers the ignition modes and signal types as bindable
 * choices. When it is attached, it enables sequential ignition only if the map has at most two
 * cylinders and the phase signal stored in the wizard context is not Desligado. If the map's saved
 * mode is Sequencial and that is no longer allowed, it falls back to CentelhaPerdida. The next
 * page is always the injection settings page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using InjecaoCompleta.ConfigIgnicao;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class ConfiguracoesIgnicaoPage : NewMap2WizardPage
    {
        public OptionCollection<ModoIgnicao> ModoIgnicaoOptions { get; } =
            OptionCollection<ModoIgnicao>.FromEnum(new ModoIgnicaoConverter());

        public ConfiguracoesIgnicaoPage()
        {
            Title = "Configurações Ignição";
            Color = Colors.SlateGray;
        }

        public IEnumerable<SinalIgnicao> SinalIgnicaoOptions =>
            Enum.GetValues(typeof(SinalIgnicao)).Cast<SinalIgnicao>();

        public override void OnAttached()
        {
            base.OnAttached();

            ConfiguracoesIgnicao cfgs = Wizard.Mapa.ConfiguracoesIgnicao;
            // Relies on an earlier page having stored a FaseComando under this key; the unboxing
            // cast fails for any other stored type.
            FaseComando sinalFase = (FaseComando)
                Wizard.Context[SinalFasePage.SinalFaseContextKey];

            Option<ModoIgnicao> sequencial = ModoIgnicaoOptions.GetOption(ModoIgnicao.Sequencial);
            // Example: 4 cylinders disables Sequencial whatever the phase signal is, while 2
            // cylinders with the phase signal on enables it.
            sequencial.IsEnabled = cfgs.NumeroCilindros <= 2 &&
                sinalFase != FaseComando.Desligado;
            // Trocando o modo de ignição para um válido caso o modo não seja mais válido.
            if (!sequencial.IsEnabled && cfgs.ModoIgnicao == ModoIgnicao.Sequencial)
                cfgs.ModoIgnicao = ModoIgnicao.CentelhaPerdida;
        }

        public override WizardPage GetNextPage()
        {
            return new ConfiguracoesInjecaoPage();
        }
    }
}
