/*
 * Wizard page for injection settings that lists the modes for banks A and B and holds the fuel and
 * injector flow values, which the WizardContextField attribute ties to context keys. It also keeps
 * the map's chosen modes valid. On attach, it enables A's Sequencial only for up to two cylinders
 * and steps an invalid A mode forward. It then observes ConfiguracoesInjecao so that a change to
 * ModoInjecaoA re-derives which B modes are allowed and a change to ModoInjecaoB updates
 * IsBancaBLigada. Both handlers also run once on attach to sync the initial state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using InjecaoCompleta.ConfigInjecao;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class ConfiguracoesInjecaoPage : NewMap2WizardPage
    {
        public OptionCollection<ModoInjecaoA> ModoInjecaoAOptions { get; } =
            OptionCollection<ModoInjecaoA>.FromEnum(new ModoInjecaoConverter(),
                Enum.GetValues(typeof(ModoInjecaoA)).Cast<ModoInjecaoA>());

        public OptionCollection<ModoInjecaoB> ModoInjecaoBOptions { get; } =
            OptionCollection<ModoInjecaoB>.FromEnum(new ModoInjecaoConverter(),
                Enum.GetValues(typeof(ModoInjecaoB)).Cast<ModoInjecaoB>());

        /// <summary>
        /// A new observer is created on each attach; it watches the map's ConfiguracoesInjecao and
        /// forwards changes of the registered properties to the handlers below.
        /// </summary>
        private PropertyObserver<ConfiguracoesInjecao> _configsInjObserver;

        /// <summary>
        /// Key under which Combustivel is shared through the wizard context by the attribute on
        /// that property.
        /// </summary>
        public const string CombustivelContextKey =
            "InjecaoCompleta.Wizards.NewMap2.ConfiguracoesInjecaoPage.Combustivel";

        public ConfiguracoesInjecaoPage() :
            base()
        {
            Title = "Configurações de Injeção";

            Color = Colors.SlateGray;
        }

        public IEnumerable<Combustivel> CombustivelOptions =>
            Enum.GetValues(typeof(Combustivel)).Cast<Combustivel>();

        /// <summary>
        /// Combustível selecionado pelo usuário. Valor padrão é Etanol.
        /// </summary>
        [WizardContextField(ContextKey = CombustivelContextKey)]
        public Combustivel Combustivel
        {
            get { return _combustivel; }
            set
            {
                if (_combustivel == value)
                    return;

                _combustivel = value;
                RaisePropertyChanged(nameof(Combustivel));
            }
        }
        private Combustivel _combustivel = Combustivel.Etanol;

        /// <summary>
        /// Public bounds and default for the flow fields; DefVazao seeds both VazaoA and VazaoB.
        /// </summary>
        public const int MinVazao = 10;
        public const int MaxVazao = 800;
        public const int DefVazao = 40;

        public const string VazaoAContextKey =
            "InjecaoCompleta.Wizards.NewMap2.ConfiguracoesInjecaoPage.VazaoA";
        /// <summary>
        /// Vazão do injetor A.
        /// </summary>
        [WizardContextField(ContextKey = VazaoAContextKey)]
        public int VazaoA
        {
            get { return _vazaoA; }
            set
            {
                if (_vazaoA == value)
                    return;

                _vazaoA = value;
                RaisePropertyChanged(nameof(VazaoA));
            }
        }
        private int _vazaoA = DefVazao;

        public const string VazaoBContextKey =
            "InjecaoCompleta.Wizards.NewMap2.ConfiguracoesInjecaoPage.VazaoB";
        /// <summary>
        /// Vazão do injetor B.
        /// </summary>
        [WizardContextField(ContextKey = VazaoBContextKey)]
        public int VazaoB
        {
            get { return _vazaoB; }
            set
            {
                if (_vazaoB == value)
                    return;

                _vazaoB = value;
                RaisePropertyChanged(nameof(VazaoB));
            }
        }
        private int _vazaoB = DefVazao;

        /// <summary>
        /// Bindable flag that is true when the map's ModoInjecaoB is anything but Desligado;
        /// RefreshIsBancaBLigada keeps it current.
        /// </summary>
        public bool IsBancaBLigada
        {
            get { return _isBancaBLigada; }
            set
            {
                if (_isBancaBLigada == value)
                    return;

                _isBancaBLigada = value;
                RaisePropertyChanged(nameof(IsBancaBLigada));
            }
        }
        private bool _isBancaBLigada = true;

        private void RefreshIsBancaBLigada()
        {
            IsBancaBLigada = Wizard.Mapa.ConfiguracoesInjecao.ModoInjecaoB !=
                ModoInjecaoB.Desligado;
        }

        public override void OnAttached()
        {
            base.OnAttached();

            SFI sfi = Wizard.Mapa;

            // 1 or 2 cylinders enable Sequencial for bank A, and 3 or more disable it.
            ModoInjecaoAOptions.GetOption(ModoInjecaoA.Sequencial).IsEnabled =
                sfi.ConfiguracoesIgnicao.NumeroCilindros <= 2;
            // Ajustar o modo de injeção caso algum seja inválido
            while (!ModoInjecaoAOptions.GetOption(sfi.ConfiguracoesInjecao.ModoInjecaoA).IsEnabled)
            {
                // Incrementing moves to the next numeric mode. If the value passes the last
                // defined member, it is reset to Normal before the loop condition runs again. This
                // matters because GetOption throws for a value that has no option.
                ++sfi.ConfiguracoesInjecao.ModoInjecaoA;
                // Evitando ir para o zero, caso todos os modos estivessem desabilitados
                // (o que não é pra ocorrer).
                if (!Enum.IsDefined(typeof(ModoInjecaoA), sfi.ConfiguracoesInjecao.ModoInjecaoA))
                    sfi.ConfiguracoesInjecao.ModoInjecaoA = ModoInjecaoA.Normal;
            }

            // Created after the correction loop, so the assignments made there reach no handler;
            // the direct calls below apply the same logic once for the current state.
            _configsInjObserver = new PropertyObserver<ConfiguracoesInjecao>(
                sfi.ConfiguracoesInjecao);
            _configsInjObserver.RegisterHandler(n => n.ModoInjecaoA,
                    OnModoInjecaoAChanged);
            _configsInjObserver.RegisterHandler(n => n.ModoInjecaoB,
                    OnModoInjecaoBChanged);
            // Applies the B-mode rules to the state found on attach, since the observer only
            // reacts to later changes.
            OnModoInjecaoAChanged(sfi.ConfiguracoesInjecao);
            RefreshIsBancaBLigada();
        }


        public override WizardPage GetNextPage()
        {
            return new SensoresAtuadoresPage();
        }

        /// <summary>
        /// Counts the injectors bank B would need: the cylinder count, halved when A is Alternado,
        /// or 1 when A is Desligado. B's active modes are allowed only when that count is below 2.
        /// Example: 2 cylinders with A Alternado gives 1, so canBancaB is true; 4 cylinders with A
        /// Normal gives 4, so Sequencial, Alternado and Normal are all disabled.
        /// </summary>
        private void OnModoInjecaoAChanged(ConfiguracoesInjecao obj)
        {
            SFI sfi = Wizard.Mapa;

            // A banca B pode conter no máximo 1 injetor
            byte numInjetoresBancaB = sfi.ConfiguracoesIgnicao.NumeroCilindros;
            if (sfi.ConfiguracoesInjecao.ModoInjecaoA == ModoInjecaoA.Alternado)
            {
                // Byte integer division rounds down, so 3 cylinders give 1 and 4 give 2.
                numInjetoresBancaB /= 2;
            }
            else if (sfi.ConfiguracoesInjecao.ModoInjecaoA == ModoInjecaoA.Desligado)
            {
                numInjetoresBancaB = 1;
            }
            bool canBancaB = numInjetoresBancaB < 2;

            // O modo da B dependerá do número de cilindros e da banca da A.
            // Sequencial só se estiver na banca A, que exige o número de cilindros igual à 1
            ModoInjecaoBOptions.GetOption(ModoInjecaoB.Sequencial).IsEnabled =
                sfi.ConfiguracoesIgnicao.NumeroCilindros == 1 & canBancaB;
            // Alternando só faz sentido se possui menos injetores na B
            ModoInjecaoBOptions.GetOption(ModoInjecaoB.Alternado).IsEnabled =
                sfi.ConfiguracoesIgnicao.NumeroCilindros <= 2 & canBancaB;
            // When canBancaB is false, all three options set here are disabled, and the loop below
            // must settle on a mode whose option this method leaves untouched, such as Desligado.
            ModoInjecaoBOptions.GetOption(ModoInjecaoB.Normal).IsEnabled = canBancaB;

            // Caso o modo de injeção B virou inválido devido ao cálculo da segunda
            // linha
            while (!ModoInjecaoBOptions.GetOption(sfi.ConfiguracoesInjecao.ModoInjecaoB).IsEnabled)
            {
                // Uses the same step-and-wrap as bank A. Changing ModoInjecaoB here is a change
                // the observer is registered to pass on to OnModoInjecaoBChanged.
                ++sfi.ConfiguracoesInjecao.ModoInjecaoB;
                // Evitando ir para o zero, caso todos os modos estivessem desabilitados
                // (o que não é pra ocorrer).
                if (!Enum.IsDefined(typeof(ModoInjecaoB), sfi.ConfiguracoesInjecao.ModoInjecaoB))
                    sfi.ConfiguracoesInjecao.ModoInjecaoB = ModoInjecaoB.Normal;
            }
        }

        private void OnModoInjecaoBChanged(ConfiguracoesInjecao obj)
        {
            RefreshIsBancaBLigada();
        }
    }
}
