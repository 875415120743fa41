/*
 * Tests the wizards: the new-map wizard's stored answers and page order, the Bluetooth pairing
 * flow and the USB test page, the last two against the simulated module. Each new-map test builds
 * a map with NovoSfi, drives the pages with NextCommand and BackCommand, and checks each step with
 * Pagina. Dispose detaches the module, as the constructor does, so no test leaves it attached for
 * the next one in the collection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ALMETO.Infrastructure.InteractionRequests;
using CollectionExtensions;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Wizards;
using InjecaoCompleta.Wizards.Bluetooth;
using InjecaoCompleta.Wizards.NewMap;
using InjecaoCompleta.Wizards.SoftwareConfig;
using InTheHand.Net;
using Simulacao;
using UIInteractionService.Interfaces;
using Xunit;

namespace InjecaoCompleta.Tests
{
    // Os testes do Bluetooth e da USB ligam o módulo simulado (estado estático): coleção ModuloSimulado.
    [Collection("ModuloSimulado")]
    public class WizardsTests : IDisposable
    {
        public WizardsTests()
        {
            var fabrica = DeviceEFIServiceFactory.Instance;
            // The module's state is static, so a previous test may have left it attached; every
            // test starts without it.
            ModuloSimulado.Detach();
        }

        public void Dispose()
        {
            ModuloSimulado.Detach();
        }

        /// <summary>
        /// Records the text of every message and question, answers yes to every question and
        /// returns null from both file dialogs, so the wizards run with no window.
        /// </summary>
        internal class UIServiceFalso : IUIInteractionService
        {
            public List<string> Mensagens { get; } = new List<string>();

            public void ShowMessage(string title, string msg, MessageIcon icon)
            {
                Mensagens.Add(msg);
            }

            public bool ShowQuestion(string title, string msg)
            {
                Mensagens.Add(msg);
                return true;
            }

            public string ShowOpenFileDialog(string filter)
            {
                return null;
            }

            public string ShowSaveFileDialog(string filter, string fileName)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a map named "novo" with fresh injection settings in which only the engine
        /// injection type is set; that type decides which pages the new-map wizard shows, as the
        /// Monoponto test shows.
        /// </summary>
        private static SFI NovoSfi(TipoInjecaoMotor tipoInjecaoMotor)
        {
            var sfi = new SFI("novo") { ConfiguracoesInjecao = new ConfiguracoesInjecao() };
            sfi.ConfiguracoesInjecao.TipoInjecaoMotor = tipoInjecaoMotor;
            return sfi;
        }

        /// <summary>
        /// Asserts that the current page is exactly T and returns it typed, so a wrong step fails
        /// at that point.
        /// </summary>
        private static T Pagina<T>(SFIWizard wizard)
        {
            return Assert.IsType<T>(wizard.CurrentPage);
        }

        // As chaves e os tipos são os que AjusteContentViewModel.Map.cs lê para montar o novo mapa.
        [Fact]
        public void NovoMapa_AsRespostasFicamNasChavesQueONovoMapaLe()
        {
            var sfi = NovoSfi(TipoInjecaoMotor.AspiradoMap);
            var wizard = new SFIWizard(sfi, new UIServiceFalso());

            Pagina<SFIWizardPage>(wizard).TipoCombustivel = TipoCombustivel.Metanol;
            wizard.NextCommand.Execute();
            Pagina<VazaoInjetoresWizardPage>(wizard).VazaoInjetores = Nivel.Alta;
            wizard.NextCommand.Execute();
            Pagina<SequenciaInjecaoWizardPage>(wizard).TipoInjecao = SequenciaInjecaoWizardPage.TipoInjecaoOptions.SemiSequencial;
            wizard.NextCommand.Execute();
            Pagina<ComandoValvulasWizardPage>(wizard).Graduacao = NivelGraduacao.AltaGraduacao;
            wizard.NextCommand.Execute();
            Pagina<TaxaCompressaoMotorWizardPage>(wizard).TaxaCompressaoMotor = Nivel.Baixa;

            // Next cannot run on the compression page, so that page is the last one for
            // AspiradoMap, and Finish confirms the wizard.
            Assert.False(wizard.NextCommand.CanExecute());
            wizard.FinishCommand.Execute();

            Assert.Equal(ConfirmationPopupWindowNotication.ResultOptions.OnConfirm, wizard.Result);
            Assert.False(wizard.IsForceCreateMap);
            // The keys are written out as literal strings, so the test checks the exact text that
            // the map reader looks up.
            Assert.Same(sfi, (SFI)wizard.Context["InjecaoCompleta.Wizards.NewMap.SFIWizard.MapaContextKey"]);
            Assert.Equal(TipoCombustivel.Metanol, (TipoCombustivel)wizard.Context["InjecaoCompleta.Wizards.NewMap.SFIWizardPage.TipoCombustivelContextKey"]);
            Assert.Equal(Nivel.Alta, (Nivel)wizard.Context["InjecaoCompleta.Wizards.NewMap.VazaoInjetoresWizardPage.VazaoInjetoresContextKey"]);
            Assert.Equal(SequenciaInjecaoWizardPage.TipoInjecaoOptions.SemiSequencial,
                (SequenciaInjecaoWizardPage.TipoInjecaoOptions)wizard.Context["InjecaoCompleta.Wizards.NewMap.SequenciaInjecaoWizardPage.TipoInjecaoContextKey"]);
            // The grade is compared through its string form, so the check does not depend on the
            // type stored in the context.
            Assert.Equal("AltaGraduacao", $"{wizard.Context["InjecaoCompleta.Wizards.NewMap.ComandoValvulasWizardPage.GraduacaoContextKey"]}");
            Assert.Equal(Nivel.Baixa, (Nivel)wizard.Context["InjecaoCompleta.Wizards.NewMap.TaxaCompressaoMotorWizardPage.TaxaCompressaoMotorContextKey"]);
        }

        [Fact]
        public void NovoMapa_MonopontoNaoPerguntaOComandoEVoltarGuardaAResposta()
        {
            var wizard = new SFIWizard(NovoSfi(TipoInjecaoMotor.Monoponto), new UIServiceFalso());
            wizard.NextCommand.Execute();
            Pagina<VazaoInjetoresWizardPage>(wizard).VazaoInjetores = Nivel.Baixa;
            wizard.NextCommand.Execute();
            // For Monoponto this Next goes from the sequence page straight to the compression
            // page, skipping ComandoValvulasWizardPage.
            wizard.NextCommand.Execute();
            Pagina<TaxaCompressaoMotorWizardPage>(wizard);

            // Two Backs go from the compression page through the sequence page to the flow page,
            // where the Baixa answer must still be set.
            wizard.BackCommand.Execute();
            wizard.BackCommand.Execute();

            Assert.Equal(Nivel.Baixa, Pagina<VazaoInjetoresWizardPage>(wizard).VazaoInjetores);
        }

        [Fact]
        public void NovoMapa_CriarSemOAssistenteCancelaPedindoOMapa()
        {
            var wizard = new SFIWizard(NovoSfi(TipoInjecaoMotor.AspiradoMap), new UIServiceFalso());
            var fechou = false;
            wizard.Closed += (s, e) => fechou = true;

            // The command closes the wizard with Result OnCancel but IsForceCreateMap true, so a
            // caller can tell a request to create the map without answers from a plain cancel.
            wizard.ForceCreateMapCommand.Execute();

            Assert.True(fechou);
            Assert.Equal(ConfirmationPopupWindowNotication.ResultOptions.OnCancel, wizard.Result);
            Assert.True(wizard.IsForceCreateMap);
        }

        [Fact]
        public void Bluetooth_EscolheEPareiaOAparelhoComOEnderecoQueOModuloInformou()
        {
            var modulo = ModuloSimulado.Attach();
            var pagina = new DeviceWizardPage();
            // A busca da página (SearchDevices) lê o teclado (PresentationCore) e não roda no Mono: a lista é
            // preenchida aqui pela mesma busca do cliente Bluetooth.
            var cliente = DeviceEFIServiceFactory.Instance.GetBluetoothClient(false);
            // Begin and End are called back to back, so the search finishes before the list is
            // checked, and the simulated module must be its only result.
            pagina.DeviceList.AddMany(cliente.EndDiscoverDevices(cliente.BeginDiscoverDevices(255, true, true, true, false, null, null)));
            Assert.Single(pagina.DeviceList);

            var wizard = new Wizard(new UIServiceFalso(), pagina);

            // No command is run here; the test polls for up to 5000 ms until the wizard has
            // reached a pair page whose CanNext is true.
            Assert.True(SpinWait.SpinUntil(() => (wizard.CurrentPage as PairDeviceWizardPage)?.CanNext == true, 5000));
            var pareada = (PairDeviceWizardPage)wizard.CurrentPage;
            // The expected address is the one the simulated module reports, so the pairing used
            // the device that was listed.
            Assert.Equal(new BluetoothAddress(modulo.EnderecoBluetooth), pareada.Device.DeviceAddress);
            Assert.True(pareada.Device.Authenticated);
            wizard.NextCommand.Execute();
            Assert.IsType<LastWizardPage>(wizard.CurrentPage);
            Assert.True(wizard.FinishCommand.CanExecute());
        }

        [Fact]
        public void TesteUsb_SegueQuandoOModuloChegaPelaUsb()
        {
            var wizard = new Wizard(new UIServiceFalso(), new TestUsbWizardPage());
            Assert.Equal(TestUsbWizardPage.States.WaitingUsbCon, ((TestUsbWizardPage)wizard.CurrentPage).State);

            // Attaching the module is the only action, and the page is checked at once with no
            // wait, so the wizard must already have reached FinishedWizardPage by the time Attach
            // returns.
            ModuloSimulado.Attach();

            Assert.IsType<FinishedWizardPage>(wizard.CurrentPage);
        }
    }
}
