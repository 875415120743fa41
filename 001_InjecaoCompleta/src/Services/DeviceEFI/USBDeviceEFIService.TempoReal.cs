/*
 * Switches live tuning on and off for a connected module. The SFI map is serialized into a
 * fixed-size image, read back with an address-tracking reader, and handed with the request
 * callback to IniciarTempoReal. Each group of settings in the map is then subscribed, so a
 * property change runs a sender for that part. AtivarTempoReal sets the order: it undoes earlier
 * wiring, stores the map, builds the image, and then runs the Ligar* steps, which all read the
 * mapaSfi and tempoRealRequest fields. DesligarTempoReal releases the undo actions, the
 * measurement timer, deferred requests and the image together. Map-cell changes go through
 * AgendarUpdateSfiData, which folds a burst of changes on the UI thread into one UpdateSfiData
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Services.Connection;
using InjecaoCompleta.Services.Helpers;
using StreamExtensions;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Ativar e desativar o tempo real: a imagem do mapa vai à RAM do módulo e cada ligação que as peças guardam
    /// (SetTempoReal, FieldPathSenders, TempoRealBindings, os Send*Path, SendFieldPath, os EnviarAlteracoes*, UpdateSfiData) passa
    /// a observar a parte do mapa que envia, uma vez cada.
    /// </summary>
    internal partial class USBDeviceEFIService
    {
        /// <summary>
        /// Undo actions for the real-time wiring. DesligarTempoReal runs each one and then empties
        /// the list, so nothing from an earlier activation is left here once it returns.
        /// </summary>
        private readonly List<Action> desligamentosTempoReal = new List<Action>();

        /// <summary>
        /// True while an UpdateSfiData call is queued on the SynchronizationContext and has not
        /// started yet. Only AgendarUpdateSfiData sets and clears it, and it stops a burst of cell
        /// changes from queuing more than one call.
        /// </summary>
        private bool updateSfiDataAgendado;

        /// <summary>
        /// The order below matters. The wiring steps read the fields mapaSfi and tempoRealRequest,
        /// not these parameters, so they must come after the map is stored and after the setup
        /// calls before them.
        /// </summary>
        public void AtivarTempoReal(SFI mapaSfi, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // Runs first so that undo actions, timer and queued state from an earlier activation
            // are released, and the undo list is empty, before the new map is wired.
            DesligarTempoReal();
            this.mapaSfi = mapaSfi;
            // The image is built once. The same array is both sent and parsed, so the addresses
            // LerCampos records match the bytes handed to IniciarTempoReal.
            var imagem = Serializar(mapaSfi);
            // LerCampos is evaluated as an argument, so the reader has already walked the whole
            // image when IniciarTempoReal receives it.
            IniciarTempoReal(imagem, LerCampos(imagem, mapaSfi.Modulo), tempoRealRequest);

            SetTempoReal(tempoRealRequest);
            // Some properties are subscribed in more than one step, such as
            // SensorSonda.AtivarCorrecao here in LigarFieldPathSending and again in
            // LigarEnviarAlteracoes, so one edit can start more than one send.
            LigarFieldPathSenders();
            LigarTempoRealBindings();
            LigarSendPaths();
            LigarFieldPathSending();
            LigarEnviarAlteracoes();
            LigarUpdateSfiData();
            // Runs last and covers the image fields the earlier steps leave out, including the EBC
            // and EGS blocks.
            LigarCamposImagem();
        }

        /// <summary>
        /// Stops the session on the connection, then drops the local wiring, timer and image. After
        /// this, an UpdateSfiData call still queued by AgendarUpdateSfiData finds imagemTempoReal
        /// null and does nothing.
        /// </summary>
        public void DesativarTempoReal()
        {
            Conexao().PararTempoReal();
            DesligarTempoReal();
        }

        /// <summary>
        /// Passes the map number unchanged to the connection's SalvarAlteracoes. It leaves the
        /// local wiring alone, so live tuning stays active afterwards.
        /// </summary>
        public void SalvarAlteracoesTempoReal(byte mapa)
        {
            Conexao().SalvarAlteracoes(mapa);
        }

        /// <summary>
        /// Shared teardown for activation and deactivation. It also works when nothing is active:
        /// the timer is null-checked and an empty list runs no actions.
        /// </summary>
        private void DesligarTempoReal()
        {
            // Disposed and set to null, so a second teardown finds null and the null-conditional
            // call does nothing.
            timerMedidores?.Dispose();
            timerMedidores = null;
            foreach (var desligar in desligamentosTempoReal)
            {
                desligar();
            }
            // Cleared after running, so a later teardown does not run the same undo actions again.
            desligamentosTempoReal.Clear();
            // Pending deferred requests are dropped together with the image and reader they were
            // made for.
            pedidosAdiados.Clear();
            // A null image is the signal the callback queued by AgendarUpdateSfiData checks before
            // it runs UpdateSfiData.
            imagemTempoReal = null;
            leitorImagem = null;
        }

        /// <summary>A imagem do mapa (ProtocoloUsb.TamanhoMapa bytes) para a versão do módulo.</summary>
        private byte[] Serializar(SFI sfi)
        {
            // The map is written in the layout for VersaoModulo, the same version LerCampos uses
            // to read it back.
            var escrita = new MemoryStream();
            var writer = new ExtendedBinaryWriter(escrita);
            SfiProtocol.SerializeSFI(sfi, writer, VersaoModulo);
            writer.Flush();
            // The array always has TamanhoMapa bytes, whatever the serializer wrote. Shorter
            // output leaves the tail at zero and longer output is cut. For example, with 1000
            // bytes written and a TamanhoMapa of 2048, bytes 1000 to 2047 stay 0.
            var imagem = new byte[ProtocoloUsb.TamanhoMapa];
            // Math.Min of the long stream length and the int array length gives a long count for
            // Array.Copy. MemoryStream.ToArray returns only the written bytes, not spare capacity.
            Array.Copy(escrita.ToArray(), imagem, Math.Min(escrita.Length, imagem.Length));
            return imagem;
        }

        /// <summary>Lê a imagem como o módulo a entende, para registrar o endereço de cada campo.</summary>
        private TrackAddressBinaryReader LerCampos(byte[] imagem, AlmetoDevice modulo)
        {
            // The reader wraps the padded image rather than the raw serializer output, so any
            // address it records points into the array sent to IniciarTempoReal.
            var leitor = new TrackAddressBinaryReader(new MemoryStream(imagem));
            // Reads with the same VersaoModulo as Serializar so fields come back in the order they
            // were written. Any model this returns is discarded and only the reader is kept.
            SfiProtocol.DeserializeSFI(leitor, VersaoModulo, modulo);
            // The caller needs the reader, together with the image it walked, not a parsed model.
            return leitor;
        }

        private void LigarFieldPathSenders()
        {
            // One FieldPathSenders object holds the service, callback and map for every handler
            // below. Its fields take this service's current field values, so the handlers work on
            // this activation's map and callback.
            var g = new FieldPathSenders { servico = this, tempoRealRequest = tempoRealRequest, mapaSfi = mapaSfi };

            var marchaLenta = mapaSfi.ControleMarchaLenta;
            // Each call subscribes one method of g to a property named by nameof, so a renamed
            // property fails at compile time instead of silently stopping updates.
            ObservarTempoReal(marchaLenta, g.OnMarchaLentaMotorPassoAbrirACChanged, nameof(MarchaLenta.MotorPassoAbrirAC));
            ObservarTempoReal(marchaLenta, g.OnMarchaLentaMotorPassoAbrirTpsAltoChanged, nameof(MarchaLenta.MotorPassoAbrirTpsAlto));
            ObservarTempoReal(marchaLenta, g.OnMarchaLentaMotorPassoAbrirFrioChanged, nameof(MarchaLenta.MotorPassoAbrirFrio));
            ObservarTempoReal(marchaLenta, g.OnMarchaLentaMotorPassoEnriquecimentoChanged, nameof(MarchaLenta.MotorPassoEnriquecimento));
            ObservarTempoReal(marchaLenta, g.OnMarchaLentaRpmArCondicionadoChanged, nameof(MarchaLenta.RpmArCondicionado));

            var injecaoRapida = mapaSfi.InjecaoRapida;
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaMotorFrioChanged, nameof(InjecaoRapida.MotorFrio));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaPulsoMaximoChanged, nameof(InjecaoRapida.PulsoMaximo));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaPulsoTotalChanged, nameof(InjecaoRapida.PulsoTotal));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaRpmChanged, nameof(InjecaoRapida.RPM));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaTempoInjecaoRapidaChanged, nameof(InjecaoRapida.TempoInjecaoRapida));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaVariacaoCargaRapidaChanged, nameof(InjecaoRapida.VariacaoCargaRapida));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaRotacaoIntermediariaChanged, nameof(InjecaoRapida.RotacaoIntermediaria));
            ObservarTempoReal(injecaoRapida, g.OnInjecaoRapidaPulsoIntermediarioChanged, nameof(InjecaoRapida.PulsoIntermediario));

            var debito = mapaSfi.DebitoCombustivel;
            ObservarTempoReal(debito, g.OnDebitoRpmMaximoChanged, nameof(DebitoCombustivel.DebitoRpmMaximo));
            ObservarTempoReal(debito, g.OnDebitoVariacaoCargaChanged, nameof(DebitoCombustivel.DebitoVariacaoCarga));
            ObservarTempoReal(debito, g.OnDebitoPorcentagemChanged, nameof(DebitoCombustivel.DebitoPorcentagem));
            ObservarTempoReal(debito, g.OnDebitoTempoChanged, nameof(DebitoCombustivel.DebitoTempo));

            var injecao = mapaSfi.ConfiguracoesInjecao;
            ObservarTempoReal(injecao, g.OnInjecaoDeadTimeInjetoresChanged, nameof(ConfiguracoesInjecao.DeadTimeInjetores));
            ObservarTempoReal(injecao, g.OnInjecaoModoInjecaoChanged, nameof(ConfiguracoesInjecao.ModoInjecao));
            ObservarTempoReal(injecao, g.OnInjecaoPressaoMaximaTurboChanged, nameof(ConfiguracoesInjecao.PressaoMaximaTurbo));
            ObservarTempoReal(injecao, g.OnInjecaoRotacaoMaximaChanged, nameof(ConfiguracoesInjecao.RotacaoMaxima));
            ObservarTempoReal(injecao, g.OnInjecaoSaidaBanca5Changed, nameof(ConfiguracoesInjecao.SaidaBanca5));
            ObservarTempoReal(injecao, g.OnInjecaoCargaCorrecaoSondaChanged, nameof(ConfiguracoesInjecao.CargaCorrecaoSonda));
            ObservarTempoReal(injecao, g.OnInjecaoTipoInjecaoMotorChanged, nameof(ConfiguracoesInjecao.TipoInjecaoMotor));
            ObservarTempoReal(injecao, g.OnInjecaoTipoMarchaLentaChanged, nameof(ConfiguracoesInjecao.TipoMarchaLenta));
            ObservarTempoReal(injecao, g.OnInjecaoTipoInjecaoRapidaChanged, nameof(ConfiguracoesInjecao.TipoInjecaoRapida));
            ObservarTempoReal(injecao, g.OnInjecaoTipoMapaInjecaoChanged, nameof(ConfiguracoesInjecao.TipoMapaInjecao));
            ObservarTempoReal(injecao, g.OnInjecaoSincronismoInjecaoChanged, nameof(ConfiguracoesInjecao.SincronismoInjecao));
            // Every entry of SelecaoMapaInjecao shares one handler, and the entry that changed
            // arrives as the handler's argument.
            foreach (var selecao in injecao.SelecaoMapaInjecao)
            {
                ObservarTempoReal(selecao, g.OnSelecaoMapaInjecaoChanged, nameof(SelecaoMapaField.Value));
            }
            ObservarTempoReal(injecao.SelecaoMapaSuplementar, g.OnSelecaoMapaSuplementarChanged, nameof(SelecaoMapaField.Value));

            var ignicao = mapaSfi.ConfiguracoesIgnicao;
            ObservarTempoReal(ignicao, g.OnIgnicaoAjusteDistribuidorChanged, nameof(ConfiguracoesIgnicao.AjusteDistribuidor));
            ObservarTempoReal(ignicao, g.OnIgnicaoAlinhamentoPrimeiroDenteChanged, nameof(ConfiguracoesIgnicao.AlinhamentoPrimeiroDente));
            ObservarTempoReal(ignicao, g.OnIgnicaoAlinhamentoRodaChanged, nameof(ConfiguracoesIgnicao.AlinhamentoRoda));
            ObservarTempoReal(ignicao, g.OnIgnicaoSensorRodaFonicaChanged, nameof(ConfiguracoesIgnicao.SensorRodaFonica));
            ObservarTempoReal(ignicao, g.OnIgnicaoBordaFaseComandoChanged, nameof(ConfiguracoesIgnicao.BordaFaseComando));
            ObservarTempoReal(ignicao, g.OnIgnicaoTipoSaidaIgnicaoChanged, nameof(ConfiguracoesIgnicao.TipoSaidaIgnicao));
            ObservarTempoReal(ignicao, g.OnIgnicaoDwellFinalChanged, nameof(ConfiguracoesIgnicao.DwellFinal));
            ObservarTempoReal(ignicao, g.OnIgnicaoDwellInicialChanged, nameof(ConfiguracoesIgnicao.DwellInicial));
            ObservarTempoReal(ignicao, g.OnIgnicaoFaseComandoChanged, nameof(ConfiguracoesIgnicao.FaseComando));
            ObservarTempoReal(ignicao, g.OnIgnicaoJanelaDistribuidorChanged, nameof(ConfiguracoesIgnicao.JanelaDistribuidor));
            ObservarTempoReal(ignicao, g.OnIgnicaoNumeroCilindrosChanged, nameof(ConfiguracoesIgnicao.NumeroCilindros));
            ObservarTempoReal(ignicao, g.OnIgnicaoNumeroDentesFonicaChanged, nameof(ConfiguracoesIgnicao.NumeroDentesFonica));
            ObservarTempoReal(ignicao, g.OnIgnicaoNumeroFalhasFonicaChanged, nameof(ConfiguracoesIgnicao.NumeroFalhasFonica));
            ObservarTempoReal(ignicao, g.OnIgnicaoTipoIgnicaoChanged, nameof(ConfiguracoesIgnicao.TipoIgnicao));
            // One handler, OnIgnicaoConfiguracoes4Changed, serves three properties, so changing
            // any one of them runs it.
            ObservarTempoReal(ignicao, g.OnIgnicaoConfiguracoes4Changed, nameof(ConfiguracoesIgnicao.TipoMapaIgnicao), nameof(ConfiguracoesIgnicao.SincronismoFase), nameof(ConfiguracoesIgnicao.TipoMotor));
            ObservarTempoReal(ignicao, g.OnIgnicaoSinalIgnicaoChanged, nameof(ConfiguracoesIgnicao.SinalIgnicao));

            var corteArrancada = mapaSfi.CorteArrancada;
            ObservarTempoReal(corteArrancada, g.CorteArrancadaRotacaoFieldPath, nameof(CorteArrancada.RotacaoPonto));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaPontoFieldPath, nameof(CorteArrancada.AtrasoPonto));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaPorcentagemFieldPath, nameof(CorteArrancada.PorcentagemCorte));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaPorcentagemNitroTwoStepFieldPath, nameof(CorteArrancada.PorcentagemNitroTwoStep));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaTPS, nameof(CorteArrancada.TpsTwoStep));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaPorcentagemCorteFieldPath, nameof(CorteArrancada.PorcentagemCorteTwoStep));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaSondaAlvoFieldPath, nameof(CorteArrancada.SondaAlvo));
            ObservarTempoReal(corteArrancada, g.Configuracoes5FieldPath, nameof(CorteArrancada.ModoAvancado));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaAberturaFieldPath, nameof(CorteArrancada.AberturaBE));
            ObservarTempoReal(corteArrancada, g.CorteArrancadaRotacaoAcimaFieldPath, nameof(CorteArrancada.RotacaoAcima));

            ObservarTempoReal(mapaSfi.ControleRotacao, g.ControleRotacaoRpmInicialFieldPath, nameof(ControleRotacao.RpmInicial));
            // Row i holds the handlers for stage i+1 of ControleRotacao, in the order of
            // propriedadesEstagioRotacao. Stages 1 to 3 have eight handlers; stages 4 and 5 have
            // seven, with no TempoLegado handler.
            var estagiosRotacao = new[]
            {
                new Action<EstagioCorteArrancada>[] { g.CorteArrancadaEstagio1TempoFieldPath, g.CorteArrancadaEstagio1RpmFieldPath, g.CorteArrancadaEstagio1PontoFieldPath, g.CorteArrancadaEstagio1EnriquecimentoFieldPath, g.CorteArrancadaEstagio1PorcentagemCorteFieldPath, g.CorteArrancadaEstagio1RpmAntesFieldPath, g.CorteArrancadaEstagio1AberturaFieldPath, g.CorteArrancadaEstagio1TempoLegadoFieldPath },
                new Action<EstagioCorteArrancada>[] { g.CorteArrancadaEstagio2TempoFieldPath, g.CorteArrancadaEstagio2RpmFieldPath, g.CorteArrancadaEstagio2PontoFieldPath, g.CorteArrancadaEstagio2EnriquecimentoFieldPath, g.CorteArrancadaEstagio2PorcentagemCorteFieldPath, g.CorteArrancadaEstagio2RpmAntesFieldPath, g.CorteArrancadaEstagio2AberturaFieldPath, g.CorteArrancadaEstagio2TempoLegadoFieldPath },
                new Action<EstagioCorteArrancada>[] { g.CorteArrancadaEstagio3TempoFieldPath, g.CorteArrancadaEstagio3RpmFieldPath, g.CorteArrancadaEstagio3PontoFieldPath, g.CorteArrancadaEstagio3EnriquecimentoFieldPath, g.CorteArrancadaEstagio3PorcentagemCorteFieldPath, g.CorteArrancadaEstagio3RpmAntesFieldPath, g.CorteArrancadaEstagio3AberturaFieldPath, g.CorteArrancadaEstagio3TempoLegadoFieldPath },
                new Action<EstagioCorteArrancada>[] { g.CorteArrancadaEstagio4TempoFieldPath, g.CorteArrancadaEstagio4RpmFieldPath, g.CorteArrancadaEstagio4PontoFieldPath, g.CorteArrancadaEstagio4EnriquecimentoFieldPath, g.CorteArrancadaEstagio4PorcentagemCorteFieldPath, g.CorteArrancadaEstagio4RpmAntesFieldPath, g.CorteArrancadaEstagio4AberturaFieldPath },
                new Action<EstagioCorteArrancada>[] { g.CorteArrancadaEstagio5TempoFieldPath, g.CorteArrancadaEstagio5RpmFieldPath, g.CorteArrancadaEstagio5PontoFieldPath, g.CorteArrancadaEstagio5EnriquecimentoFieldPath, g.CorteArrancadaEstagio5PorcentagemCorteFieldPath, g.CorteArrancadaEstagio5RpmAntesFieldPath, g.CorteArrancadaEstagio5AberturaFieldPath }
            };
            // Indexed in parallel with each handler row through j. The eighth name is Tempo again,
            // so for stages 1 to 3 a Tempo change runs both the Tempo handler and the TempoLegado
            // handler.
            var propriedadesEstagioRotacao = new[]
            {
                nameof(EstagioCorteArrancada.Tempo), nameof(EstagioCorteArrancada.Rpm), nameof(EstagioCorteArrancada.Ponto),
                nameof(EstagioCorteArrancada.Enriquecimento), nameof(EstagioCorteArrancada.PorcentagemCorte),
                nameof(EstagioCorteArrancada.RpmAntes), nameof(EstagioCorteArrancada.AberturaBE), nameof(EstagioCorteArrancada.Tempo)
            };
            // Bounded both by the five handler rows and by the stages the map has. With three
            // stages only rows 0 to 2 are wired. With more than five stages, stages from the sixth
            // onward get no handlers here.
            for (var i = 0; i < estagiosRotacao.Length && i < mapaSfi.ControleRotacao.Estagios.Count; i++)
            {
                // j stops at the row's own length, so the seven-handler rows never reach the
                // eighth name.
                for (var j = 0; j < estagiosRotacao[i].Length; j++)
                {
                    ObservarTempoReal(mapaSfi.ControleRotacao.Estagios[i], estagiosRotacao[i][j], propriedadesEstagioRotacao[j]);
                }
            }

            var controleVelocidade = mapaSfi.ControleVelocidade;
            ObservarTempoReal(controleVelocidade, g.ControleVelocidadeModoFieldPath, nameof(ControleVelocidade.Modo));
            ObservarTempoReal(controleVelocidade, g.ControleVelocidadeConfiguracoes5FieldPath, nameof(ControleVelocidade.Ativacao));
            // Only the first speed-control stage gets these handlers, and the list must hold at
            // least one stage or the index throws. LigarEnviarAlteracoes also subscribes every
            // stage, this one included, for the same properties.
            var estagio1 = controleVelocidade.Estagios[0];
            ObservarTempoReal(estagio1, g.ControleVelocidadeVelocidade1FieldPath, nameof(EstagioControleVelocidade.Velocidade));
            ObservarTempoReal(estagio1, g.ControleVelocidadeTempo1FieldPath, nameof(EstagioControleVelocidade.Tempo));
            ObservarTempoReal(estagio1, g.ControleVelocidadePonto1FieldPath, nameof(EstagioControleVelocidade.Ponto));
            ObservarTempoReal(estagio1, g.ControleVelocidadeVelocAntes1FieldPath, nameof(EstagioControleVelocidade.VelocidadeAntes));
            ObservarTempoReal(estagio1, g.ControleVelocidadePorcentCorte1FieldPath, nameof(EstagioControleVelocidade.PorcentagemCorte));
            ObservarTempoReal(estagio1, g.ControleVelocidadeCorrecao1FieldPath, nameof(EstagioControleVelocidade.Correcao));
        }

        private void LigarTempoRealBindings()
        {
            // Same pattern as FieldPathSenders: one TempoRealBindings object carries the service,
            // callback and map its handlers need.
            var b = new TempoRealBindings { servico = this, tempoRealRequest = tempoRealRequest, mapaSfi = mapaSfi };

            // CorteAquecimento is split across steps: SondaAlvo and BurnOutPorcentagemCorte are
            // wired here, and its other fields go through field paths in LigarFieldPathSending.
            ObservarTempoReal(mapaSfi.CorteAquecimento, b.OnCorteAquecimentoSondaAlvoChanged, nameof(CorteAquecimento.SondaAlvo));
            ObservarTempoReal(mapaSfi.CorteAquecimento, b.OnCorteAquecimentoBurnOutPorcentagemCorteChanged, nameof(CorteAquecimento.BurnOutPorcentagemCorte));

            var gerais = mapaSfi.BorboletaConfiguracoesGerais;
            ObservarTempoReal(gerais, b.OnBorboletaProporcionalChanged, nameof(BorboletaConfiguracoesGerais.ForcaAtuacao));
            ObservarTempoReal(gerais, b.OnBorboletaLimiteAberturaChanged, nameof(BorboletaConfiguracoesGerais.LimiteAbertura));
            ObservarTempoReal(gerais, b.OnBorboletaModoFuncionamentoChanged, nameof(BorboletaConfiguracoesGerais.ModoFuncionamento));
            // RPMLimitadorRotacao is subscribed twice, here and again below for the idle
            // configuration, so one change runs both handlers.
            ObservarTempoReal(gerais, b.OnBorboletaRotacaoMaximaChanged, nameof(BorboletaConfiguracoesGerais.RPMLimitadorRotacao));
            ObservarTempoReal(gerais, b.OnBorboletaTempoMaximaRotacaoChanged, nameof(BorboletaConfiguracoesGerais.TempoMaximaRotacao));
            ObservarTempoReal(gerais, b.OnBorboletaKpChanged, nameof(BorboletaConfiguracoesGerais.Kp));
            ObservarTempoReal(gerais, b.OnBorboletaKiChanged, nameof(BorboletaConfiguracoesGerais.Ki));
            ObservarTempoReal(gerais, b.OnBorboletaKdChanged, nameof(BorboletaConfiguracoesGerais.Kd));

            var lenta = mapaSfi.BorboletaMarchaLenta;
            ObservarTempoReal(lenta, b.OnMarchaLentaConfiguracoesChanged, nameof(BorboletaMarchaLenta.Modo));
            // ConfiguracoesBE leva também o limitador de rotação das configurações gerais.
            ObservarTempoReal(gerais, n => b.OnMarchaLentaConfiguracoesChanged(lenta), nameof(BorboletaConfiguracoesGerais.RPMLimitadorRotacao));
            ObservarTempoReal(lenta, b.OnMarchaLentaAberturaMaximaChanged, nameof(BorboletaMarchaLenta.AberturaMaxima));
            ObservarTempoReal(lenta, b.OnMarchaLentaCorrecaoArCondicionadoChanged, nameof(BorboletaMarchaLenta.CorrecaoArCondicionado));
            ObservarTempoReal(lenta, b.OnMarchaLentaCorrecaoMotorFrioChanged, nameof(BorboletaMarchaLenta.CorrecaoMotorFrio));
            ObservarTempoReal(lenta, b.OnMarchaLentaFechamentoMaximoChanged, nameof(BorboletaMarchaLenta.FechamentoMaximo));
            ObservarTempoReal(lenta, b.OnMarchaLentaTempoAberturaChanged, nameof(BorboletaMarchaLenta.TempoAbertura));
            ObservarTempoReal(lenta, b.OnMarchaLentaTempoFechamentoChanged, nameof(BorboletaMarchaLenta.TempoFechamento));
            ObservarTempoReal(lenta, b.OnMarchaLentaEnriquecimentoArCondicionadoChanged, nameof(BorboletaMarchaLenta.EnriquecimentoArCondicionado));
            ObservarTempoReal(lenta, b.OnMarchaLentaTPSDesativaArCondicionadoChanged, nameof(BorboletaMarchaLenta.TPSDesativaArCondicionado));
            ObservarTempoReal(lenta, b.OnMarchaLentaPosicaoMinimaFrioChanged, nameof(BorboletaMarchaLenta.PosicaoMinimaFrio));
            ObservarTempoReal(lenta, b.OnMarchaLentaPosicaoPartidaFrioChanged, nameof(BorboletaMarchaLenta.PosicaoPartidaFrio));
            ObservarTempoReal(lenta, b.OnMarchaLentaRpmFrioChanged, nameof(BorboletaMarchaLenta.RPMFrio));
            ObservarTempoReal(lenta, b.OnMarchaLentaTemperaturaMotorFrioChanged, nameof(BorboletaMarchaLenta.TemperaturaMotorFrio));
            ObservarTempoReal(lenta, b.OnMarchaLentaPosicaoMinimaQuenteChanged, nameof(BorboletaMarchaLenta.PosicaoMinimaQuente));
            ObservarTempoReal(lenta, b.OnMarchaLentaPosicaoPartidaQuenteChanged, nameof(BorboletaMarchaLenta.PosicaoPartidaQuente));
            ObservarTempoReal(lenta, b.OnMarchaLentaRpmQuenteChanged, nameof(BorboletaMarchaLenta.RPMQuente));
            ObservarTempoReal(lenta, b.OnMarchaLentaTemperaturaMotorQuenteChanged, nameof(BorboletaMarchaLenta.TemperaturaMotorQuente));

            // Every output function shares one Choice handler, and every input function shares
            // five handlers; the changed item is the argument.
            foreach (var saida in mapaSfi.FuncoesSaida)
            {
                ObservarTempoReal(saida, b.OnFuncaoSaidaChoiceChanged, nameof(FuncaoSaida.Choice));
            }
            foreach (var entrada in mapaSfi.FuncoesEntrada)
            {
                ObservarTempoReal(entrada, b.OnFuncaoEntradaChoiceChanged, nameof(FuncaoEntrada.Choice));
                ObservarTempoReal(entrada, b.OnFuncaoEntradaCalibracaoChanged, nameof(FuncaoEntrada.Calibracao));
                ObservarTempoReal(entrada, b.OnFuncaoEntradaFiltroChanged, nameof(FuncaoEntrada.Filtro));
                ObservarTempoReal(entrada, b.OnFuncaoEntradaPressaoMaximaChanged, nameof(FuncaoEntrada.PressaoMaxima));
                ObservarTempoReal(entrada, b.OnFuncaoEntradaNomeChanged, nameof(FuncaoEntrada.Nome));
            }

            var velocidade = mapaSfi.ConfiguracoesSensorVelocidade;
            ObservarTempoReal(velocidade, b.OnDiametroRodaLivreChanged, nameof(ConfiguracoesSensorVelocidade.DiametroRodaLivre));
            ObservarTempoReal(velocidade, b.OnNumeroDentesRodaLivreChanged, nameof(ConfiguracoesSensorVelocidade.NumeroDentesRodaLivre));
            ObservarTempoReal(velocidade, b.OnNumeroDentesRodaTracaoChanged, nameof(ConfiguracoesSensorVelocidade.NumeroDentesRodaTracao));
            ObservarTempoReal(velocidade, b.OnDiametroRodaTracaoChanged, nameof(ConfiguracoesSensorVelocidade.DiametroRodaTracao));
            ObservarTempoReal(velocidade, b.OnRelacaoDiferencialChanged, nameof(ConfiguracoesSensorVelocidade.RelacaoDiferencial));
            ObservarTempoReal(velocidade, b.OnFatorRodaTracaoChanged, nameof(ConfiguracoesSensorVelocidade.FatorRodaTracao));
            ObservarTempoReal(velocidade, b.OnVelocidadeFatorRodaTracaoChanged, nameof(ConfiguracoesSensorVelocidade.VelocidadeFatorRodaTracao));
            ObservarTempoReal(velocidade, b.OnSensorVelocidadeConfiguracoes6Changed, nameof(ConfiguracoesSensorVelocidade.EixoLeituraVelocidade));
            // Each gear in DestracaoMarchas is subscribed for both its Destracao and its Relacao.
            foreach (var marcha in velocidade.DestracaoMarchas)
            {
                ObservarTempoReal(marcha, b.OnDestracaoMarchaDestracaoChanged, nameof(DestracaoMarcha.Destracao));
                ObservarTempoReal(marcha, b.OnDestracaoMarchaRelacaoChanged, nameof(DestracaoMarcha.Relacao));
            }

            var egs = mapaSfi.Egs.Geral;
            // nameof yields only the last identifier, so the namespace-qualified form still
            // subscribes the bare property name.
            ObservarTempoReal(egs, b.OnEgsTipoAtuacaoChanged, nameof(Model.EGS.Geral.TipoAtuacao));
            ObservarTempoReal(egs, b.OnEgsForcaAtuacaoChanged, nameof(Model.EGS.Geral.ForcaAtuacao));
            ObservarTempoReal(egs, b.OnEgsForcaAtuacaoAbaixoChanged, nameof(Model.EGS.Geral.ForcaAtuacaoAbaixo));
            ObservarTempoReal(egs, b.OnEgsSensibilidadeChanged, nameof(Model.EGS.Geral.SensibilidadeStrainGage));
            ObservarTempoReal(egs, b.OnEgsPorcentagemCorteChanged, nameof(Model.EGS.Geral.EgsPorcentagemCorte));
            ObservarTempoReal(egs, b.OnEgsConfiguracoes6Changed, nameof(Model.EGS.Geral.ManterCorteBotaoApertado));
        }

        /// <summary>
        /// Subscribes the service's own Send*Path methods directly, without a helper object; each
        /// one receives the changed model.
        /// </summary>
        private void LigarSendPaths()
        {
            var calibracao = mapaSfi.Ebc.CalibracaoAtuadores;
            ObservarTempoReal(calibracao, SendCalibracaoAtuadoresMinimoPath, nameof(CalibracaoAtuadores.PulsoInjecaoMinimo));
            ObservarTempoReal(calibracao, SendCalibracaoAtuadoresMaximoPath, nameof(CalibracaoAtuadores.PulsoAlivioMaximo));
            ObservarTempoReal(calibracao, SendCalibracaoAtuadoresAlivioMinimoPath, nameof(CalibracaoAtuadores.PulsoAlivioMinimo));

            // ForEach walks the rows and subscribes each row's RPM, so changing any rpm breakpoint
            // runs the rpm-scale sender.
            mapaSfi.MapaDefasagemMap.ForEach(rpm => ObservarTempoReal(rpm, SendEscalaRpmDefasagemPath, nameof(RPM.Rotacoes)));
            // The load breakpoints are reached through the cells of the first row only, and each
            // cell's Carga is subscribed once. First throws if the map has no rows. The TPS axis
            // comes from MapaDefasagemTps and the MAP axis from MapaDefasagemMap.
            foreach (var tps in mapaSfi.MapaDefasagemTps.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                // The object that raises the Porcentagem change is the cell's Carga, not the cell.
                ObservarTempoReal(tps.Carga, SendEscalaTpsDefasagemPath, nameof(TPS.Porcentagem));
            }
            foreach (var map in mapaSfi.MapaDefasagemMap.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                ObservarTempoReal(map.Carga, SendEscalaMapDefasagemPath, nameof(MAP.Pressao));
            }

            // Each NitroPwmConfig property has its own sender. EnablePorcentagemNitroMarchas only
            // triggers SendConfiguracoes5Path; the per-gear percentages themselves are sent in
            // LigarCamposImagem.
            var nitro = mapaSfi.NitroPwmConfig;
            ObservarTempoReal(nitro, SendNitroPressaoMinimaPath, nameof(NitroPwmConfig.MinPressaoComb));
            ObservarTempoReal(nitro, SendNitroTemperaturaMinimaPath, nameof(NitroPwmConfig.MinTempMotor));
            ObservarTempoReal(nitro, SendPorcentagemNitroTwoStepPath, nameof(NitroPwmConfig.PorcentagemTwoStep));
            ObservarTempoReal(nitro, SendConfiguracoes4Path, nameof(NitroPwmConfig.CargaMapa));
            ObservarTempoReal(nitro, SendDelayNitroPath, nameof(NitroPwmConfig.DelayNitro));
            ObservarTempoReal(nitro, SendConfiguracoes3OpcoesPath, nameof(NitroPwmConfig.AtivacaoNitro));
            ObservarTempoReal(nitro, SendFrequenciaNitroPwmPath, nameof(NitroPwmConfig.Frequencia));
            ObservarTempoReal(nitro, SendConfiguracoes5Path, nameof(NitroPwmConfig.EnablePorcentagemNitroMarchas));
            ObservarTempoReal(nitro, SendConfiguracoes6OpcoesPath, nameof(NitroPwmConfig.ModoDelayNitro));

            ObservarTempoReal(mapaSfi.ConfiguracoesCan, SendTipoPainelCanPath, nameof(ConfiguracoesCan.TipoPainelCan));
            ObservarTempoReal(mapaSfi.ConfiguracoesCan, SendConfiguracoesOpcoesPath, nameof(ConfiguracoesCan.EnviarMedidores));

            ObservarTempoReal(mapaSfi.PidSonda, SendSondaPidProporcionalPath, nameof(PidSonda.Proporcional));
            ObservarTempoReal(mapaSfi.PidSonda, SendSondaPidIntegralPath, nameof(PidSonda.Integral));
            ObservarTempoReal(mapaSfi.PidSonda, SendSondaPidDerivativoPath, nameof(PidSonda.Derivativo));
            ObservarTempoReal(mapaSfi.PidSonda, SendSondaPidFrequenciaAtuacaoPath, nameof(PidSonda.Frequencia));

            ObservarTempoReal(mapaSfi.AcionamentoMAP, SendAcionamentoMAPPath, nameof(AcionamentoMAP.ValorMAP));

            var saida = mapaSfi.SaidaTemporizada;
            ObservarTempoReal(saida, SendOptionPath, nameof(SaidaTemporizada.SaidaTemporizadaOption));
            ObservarTempoReal(saida, SendTemposPath, nameof(SaidaTemporizada.Duracao));
            ObservarTempoReal(saida, SendAlvoPath, nameof(SaidaTemporizada.AlvoTps));
            ObservarTempoReal(saida, SendAlvoMapPath, nameof(SaidaTemporizada.AlvoMap));
            ObservarTempoReal(saida, SendAlvoTempoPath, nameof(SaidaTemporizada.AlvoTempo));
            ObservarTempoReal(saida, SendConfiguracoes5OpcoesSaida, nameof(SaidaTemporizada.AcionarComReducaoDaCarga));
            // Delay is subscribed twice, to SendDelayV3Path and SendDelayPath, so each change runs
            // both.
            ObservarTempoReal(saida, SendDelayV3Path, nameof(SaidaTemporizada.Delay));
            ObservarTempoReal(saida, SendDelayPath, nameof(SaidaTemporizada.Delay));

            // InjecaoRapidaV2 is wired here and the older InjecaoRapida through FieldPathSenders;
            // both are subscribed on every activation.
            var injecaoRapida = mapaSfi.InjecaoRapidaV2;
            ObservarTempoReal(injecaoRapida, SendPulsoInicialPath, nameof(InjecaoRapidaV2.VariacaoCargaRapida));
            ObservarTempoReal(injecaoRapida, SendPulsoMaximoPath, nameof(InjecaoRapidaV2.PulsoMaximo));
            // Frio and Quente share property names but have separate senders, so the same property
            // on each stage goes to a different path.
            ObservarTempoReal(injecaoRapida.Frio, SendTemperaturaFrioPath, nameof(EstagioInjecaoRapida.Temperatura));
            ObservarTempoReal(injecaoRapida.Frio, SendPulsoInicialFrioPath, nameof(EstagioInjecaoRapida.PulsoInicial));
            ObservarTempoReal(injecaoRapida.Frio, SendPulsoIntermediarioFrioPath, nameof(EstagioInjecaoRapida.PulsoIntermediario));
            ObservarTempoReal(injecaoRapida.Frio, SendRpmIntermediariaFrioPath, nameof(EstagioInjecaoRapida.RotacaoIntermediaria));
            ObservarTempoReal(injecaoRapida.Frio, SendRpmMaximaFrioPath, nameof(EstagioInjecaoRapida.RotacaoMaxima));
            ObservarTempoReal(injecaoRapida.Frio, SendManterPorFrioPath, nameof(EstagioInjecaoRapida.TempoInjecaoRapida));
            ObservarTempoReal(injecaoRapida.Quente, SendTemperaturaQuentePath, nameof(EstagioInjecaoRapida.Temperatura));
            ObservarTempoReal(injecaoRapida.Quente, SendPulsoInicialQuentePath, nameof(EstagioInjecaoRapida.PulsoInicial));
            ObservarTempoReal(injecaoRapida.Quente, SendPulsoIntermediarioQuentePath, nameof(EstagioInjecaoRapida.PulsoIntermediario));
            ObservarTempoReal(injecaoRapida.Quente, SendRpmIntermediariaQuentePath, nameof(EstagioInjecaoRapida.RotacaoIntermediaria));
            ObservarTempoReal(injecaoRapida.Quente, SendRpmMaximaQuentePath, nameof(EstagioInjecaoRapida.RotacaoMaxima));
            ObservarTempoReal(injecaoRapida.Quente, SendManterPorQuentePath, nameof(EstagioInjecaoRapida.TempoInjecaoRapida));

            ObservarTempoReal(mapaSfi.AtuadorFordV8, SendTpsAtuadorFordRacingPath, nameof(AtuadorFordV8.TpsMinimo));
            ObservarTempoReal(mapaSfi.AtuadorFordV8, SendRpmAtuadorFordRacingPath, nameof(AtuadorFordV8.RotacaoAtuacao));

            ObservarTempoReal(mapaSfi.StartStop, SendConfiguracoes5StartStopPath, nameof(FuncaoStartStop.Modo));
            ObservarTempoReal(mapaSfi.StartStop, SendTempoStartStopPath, nameof(FuncaoStartStop.TempoMaxAcionamento));
        }

        private void LigarFieldPathSending()
        {
            // Arguments alternate model property and field path name, and SendFieldPath receives
            // the path string as written.
            ObservarFieldPaths(mapaSfi.SensorSonda,
                nameof(SensorSonda.Choice), "Configuracoes2",
                nameof(SensorSonda.SondaAlvoLimiteTemperatura), "SondaAlvoLimiteTemperaturaFieldPath",
                nameof(SensorSonda.SondaAlvoLimite), "SondaAlvoLimiteFieldPath",
                nameof(SensorSonda.AtivarCorrecao), "Configuracoes");
            for (var i = 0; i < mapaSfi.CorrecaoIndividualSonda.Length; i++)
            {
                // Index 0 uses the bare path names; later indices use indexed paths. For i = 2 the
                // strings are CorrecoesIndividuaisSondaFieldPath.[2].CorrecaoIndividual and
                // CorrecaoSondaIdsFieldPath.[2].CanalIndividual. The strings are built at the
                // call, so the loop variable is not captured.
                ObservarFieldPaths(mapaSfi.CorrecaoIndividualSonda[i],
                    nameof(CorrecaoIndividualSonda.CorrecaoIndividual), i == 0 ? "CorrecoesIndividuaisSondaFieldPath" : "CorrecoesIndividuaisSondaFieldPath.[" + i + "].CorrecaoIndividual",
                    nameof(CorrecaoIndividualSonda.CanalCorrecaoIndividual), i == 0 ? "CorrecaoSondaIdsFieldPath" : "CorrecaoSondaIdsFieldPath.[" + i + "].CanalIndividual");
            }
            ObservarFieldPaths(mapaSfi.CorrecaoInjecaoAposPartida,
                nameof(CorrecaoInjecaoAposPartida.Enriquecimento), "EnriquecimentoAposPartida",
                nameof(CorrecaoInjecaoAposPartida.ManterPor), "TempoAposPartida");
            ObservarFieldPaths(mapaSfi.AjusteRapidoInjecaoTotal, nameof(CorrecaoDecimal.Porcentagem), "AjusteRapidoInjecaoTotal");
            ObservarFieldPaths(mapaSfi.AjusteRapidoIgnicaoTotal, nameof(PontoIgnicao.Ponto), "AjusteRapidoIgnicaoTotal");
            ObservarFieldPaths(mapaSfi.Nitro,
                nameof(Nitro.AtrasoPonto), "NitroPonto",
                nameof(Nitro.Enriquecimento), "NitroInjecao");
            // Booster.Acionamento sends Configuracoes3, the same field the first fan stage's
            // air-conditioning switch re-sends in LigarCamposImagem.
            ObservarFieldPaths(mapaSfi.Booster,
                nameof(Booster.Modo), "BoosterModo",
                nameof(Booster.Acionamento), "Configuracoes3");
            for (var i = 0; i < mapaSfi.Booster.Estagios.Count; i++)
            {
                // Stage paths are numbered from 1: stage index 0 sends BoosterPressao1,
                // BoosterRPM1 and BoosterTempo1.
                ObservarFieldPaths(mapaSfi.Booster.Estagios[i],
                    nameof(EstagioBooster.Pressao), "BoosterPressao" + (i + 1),
                    nameof(EstagioBooster.RPM), "BoosterRPM" + (i + 1),
                    nameof(EstagioBooster.Tempo), "BoosterTempo" + (i + 1));
            }
            // CargaMapa and ModoAcionamento both send Configuracoes4, so either change sends that
            // field, and so does the second fan stage's air-conditioning switch.
            ObservarFieldPaths(mapaSfi.ComandoVariavel,
                nameof(ComandoVariavel.AtivarTPSEm), "ComandoVariavelTPS",
                nameof(ComandoVariavel.Rotacao), "ComandoVariavelRPM",
                nameof(ComandoVariavel.Frequencia), "ComandoVariavelFrequencia",
                nameof(ComandoVariavel.CargaMapa), "Configuracoes4",
                nameof(ComandoVariavel.ModoAcionamento), "Configuracoes4",
                nameof(ComandoVariavel.TipoControle), "Configuracoes");
            ObservarFieldPaths(mapaSfi.ControleTracaoPonto,
                nameof(ControleTracaoPonto.Modo), "TracaoPontoModo",
                nameof(ControleTracaoPonto.Rotacao), "TracaoPontoRPM",
                nameof(ControleTracaoPonto.TempoTroca), "TracaoTempoTrocaFieldPath",
                nameof(ControleTracaoPonto.CorrecaoInjecao), "CorrecaoInjecaoControlePontoFieldPath");
            // Ten property-to-path pairs for CorteAquecimento; one change sends only the field
            // paired with it.
            ObservarFieldPaths(mapaSfi.CorteAquecimento,
                nameof(CorteAquecimento.RotacaoCorte), "RPMAquecimento",
                nameof(CorteAquecimento.PontoIgnicao), "CorteAquecimentoPonto",
                nameof(CorteAquecimento.AtivacaoCorrecoes), "CorteAquecimentoRPMCorrecao",
                nameof(CorteAquecimento.Enriquecimento), "CorteAquecimentoEnriquecimento",
                nameof(CorteAquecimento.TPS), "CorteAquecimentoTPS",
                nameof(CorteAquecimento.RotacaoPonto), "CorteIgnicaoRpmFieldPath",
                nameof(CorteAquecimento.AtrasoPonto), "CorteIgnicaoPontoFieldPath",
                nameof(CorteAquecimento.PorcentagemCorte), "CorteIgnicaoPorcentagemFieldPath",
                nameof(CorteAquecimento.LimitadorRotacao), "LimitacaoRotacaoBurnoutFieldPath",
                nameof(CorteAquecimento.TwoStepTempo), "BurnOutTwoStepTempo");
        }

        /// <summary>
        /// Para cada par (propriedade, campo): quando a propriedade do model muda, SendFieldPath envia o campo.
        /// </summary>
        private void ObservarFieldPaths(INotifyPropertyChanged model, params string[] propriedadesCampos)
        {
            // Steps through the pairs two at a time. An odd number of strings would put
            // propriedadesCampos[i + 1] out of range on the last property, so every call passes
            // complete pairs.
            for (var i = 0; i < propriedadesCampos.Length; i += 2)
            {
                // Declared inside the loop body so each lambda captures its own path. Reading
                // propriedadesCampos[i + 1] inside the lambda would use i's final value, because a
                // for-loop variable is one variable shared by every closure.
                var fieldPath = propriedadesCampos[i + 1];
                // mapaSfi and tempoRealRequest are read when the change fires, not at
                // subscription, because the lambda reaches them through this.
                ObservarTempoReal(model, n => SendFieldPath(n, fieldPath, mapaSfi, tempoRealRequest), propriedadesCampos[i]);
            }
        }

        /// <summary>
        /// Each handler covers a whole model: any listed property runs one EnviarAlteracoes* call
        /// with the changed model. The Datalogger, CorteSegurancaAposTwoStep and AntiLag handlers
        /// also receive the whole map.
        /// </summary>
        private void LigarEnviarAlteracoes()
        {
            ObservarTempoReal(mapaSfi.DataloggerConfig, n => EnviarAlteracoesDataloggerConfig(n, tempoRealRequest, mapaSfi),
                nameof(DataloggerConfig.IniciarDataLogger), nameof(DataloggerConfig.IniciarDataLoggerBurnout), nameof(DataloggerConfig.RPMIniciarDataLogger));
            ObservarTempoReal(mapaSfi.CorteSegurancaAposTwoStep, n => EnviarAlteracoesCorteSegurancaAposTwoStep(n, tempoRealRequest, mapaSfi),
                nameof(CorteSegurancaAposTwoStep.DesligarMotorAposTwoStep), nameof(CorteSegurancaAposTwoStep.AlvoTps), nameof(CorteSegurancaAposTwoStep.AlvoMap),
                nameof(CorteSegurancaAposTwoStep.AlvoTempo), nameof(CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga));
            ObservarTempoReal(mapaSfi.AuxiliarPartida, n => EnviarAlteracoesAuxiliarPartida(n, tempoRealRequest),
                nameof(AuxiliarPartida.TemperaturaFrio), nameof(AuxiliarPartida.TemperaturaQuente), nameof(AuxiliarPartida.TempoFrio), nameof(AuxiliarPartida.TempoQuente));
            // Every speed-control stage gets its own subscription with the same handler.
            foreach (var estagio in mapaSfi.ControleVelocidade.Estagios)
            {
                ObservarTempoReal(estagio, n => EnviarAlteracoesEstagioControleVelocidade(n, tempoRealRequest),
                    nameof(EstagioControleVelocidade.FechamentoBE), nameof(EstagioControleVelocidade.Velocidade), nameof(EstagioControleVelocidade.Tempo),
                    nameof(EstagioControleVelocidade.Ponto), nameof(EstagioControleVelocidade.VelocidadeAntes), nameof(EstagioControleVelocidade.PorcentagemCorte),
                    nameof(EstagioControleVelocidade.Correcao));
            }
            ObservarTempoReal(mapaSfi.CorrecaoAposTwoStep, n => EnviarAlteracoesCorrecaoAposTwoStep(n, tempoRealRequest),
                nameof(CorrecaoAposTwoStep.PosTwoStepCorrecaoInjecao), nameof(CorrecaoAposTwoStep.PosTwoStepTempo));
            ObservarTempoReal(mapaSfi.AntiLag, n => EnviarAlteracoesAntiLag(n, tempoRealRequest, mapaSfi),
                nameof(AntiLag.Ativo), nameof(AntiLag.PontoIgnicao), nameof(AntiLag.PressaoMinima), nameof(AntiLag.RotacaoMinima),
                nameof(AntiLag.TempoInjecao), nameof(AntiLag.TempoMaximoAtivacao), nameof(AntiLag.AntiLagTpsAtivacao));
            ObservarTempoReal(mapaSfi.SensorSonda, n => EnviarAlteracoesSensorSonda(n, tempoRealRequest),
                nameof(SensorSonda.AtivarCorrecao), nameof(SensorSonda.Choice));
        }

        /// <summary>
        /// UpdateSfiData envia controle de alinhamento, punta taco, contrapressão e os mapas de ponto e de injeção:
        /// roda quando muda um valor, uma escala ou uma célula deles (só os campos alterados chegam ao módulo).
        /// </summary>
        private void LigarUpdateSfiData()
        {
            // Every subscription in this method shares this action, which only schedules. With a
            // SynchronizationContext present, nothing is sent inside the property change itself.
            Action<INotifyPropertyChanged> atualizar = n => AgendarUpdateSfiData();

            // Alignment control, punta taco and back-pressure values all end in the same scheduled
            // UpdateSfiData; none of them sends a field on its own here.
            ObservarTempoReal(mapaSfi.CtrlAlinhamento, atualizar,
                nameof(ControleAlinhamento.Freq), nameof(ControleAlinhamento.Intensidade), nameof(ControleAlinhamento.TempoMaxAcionamento),
                nameof(ControleAlinhamento.TentativasAdicional), nameof(ControleAlinhamento.IntensidadeAdicional),
                nameof(ControleAlinhamento.AtivarTransBrake2Step), nameof(ControleAlinhamento.AtivarTransBrake3Step),
                nameof(ControleAlinhamento.AtivarCtrlAlinhamento2Step), nameof(ControleAlinhamento.AtivarCtrlAlinhamento3Step));
            ObservarTempoReal(mapaSfi.PuntaTaco, atualizar,
                nameof(PuntaTaco.TpsAdic), nameof(PuntaTaco.Duracao), nameof(PuntaTaco.DelayTrocaMarcha), nameof(PuntaTaco.DuracaoTrocaMarcha),
                nameof(PuntaTaco.RpmMinimo));
            ObservarTempoReal(mapaSfi.ControleContraPressao, atualizar,
                nameof(ControleContraPressao.MaximoCorrecao), nameof(ControleContraPressao.TempoCorrecao));
            // Rows of the back-pressure map subscribe their RPM, and the first row's cells give
            // the pressure axis. LigarCamposImagem also subscribes the cells of this map for
            // Pressao.
            mapaSfi.ControleContraPressao.Mapa.ForEach(rpm => ObservarTempoReal(rpm, atualizar, nameof(RPM.Rotacoes)));
            foreach (var item in mapaSfi.ControleContraPressao.Mapa.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                ObservarTempoReal(item.Carga, atualizar, nameof(MAP.Pressao));
            }

            // Ignition maps are walked row by row and cell by cell, and each cell's Ponto change
            // schedules the update.
            foreach (var mapa in new[] { mapaSfi.MapaPontoTPS, mapaSfi.CorrecaoPontoTPS })
            {
                mapa.ForEach(linha => linha.ForEach((OperablePontoIgnicao n) => ObservarTempoReal(n, atualizar, nameof(PontoIgnicao.Ponto))));
            }
            foreach (var mapa in new[] { mapaSfi.MapaPontoMAP, mapaSfi.CorrecaoPontoMAP })
            {
                mapa.ForEach(linha => linha.ForEach((OperablePontoIgnicao n) => ObservarTempoReal(n, atualizar, nameof(PontoIgnicao.Ponto))));
            }
            foreach (var mapa in new[] { mapaSfi.MapaPontoTemperaturaMotor, mapaSfi.MapaPontoTemperaturaAr })
            {
                mapa.ForEach(linha => linha.ForEach((OperablePontoIgnicao n) => ObservarTempoReal(n, atualizar, nameof(PontoIgnicao.Ponto))));
            }
            mapaSfi.MapaPontoLenta.ForEach(linha => linha.ForEach((OperablePontoIgnicao n) => ObservarTempoReal(n, atualizar, nameof(PontoIgnicao.Ponto))));
            // Every map in both injection collections is covered here, not only the first, unlike
            // the scale subscriptions in LigarCamposImagem.
            foreach (var mapa in mapaSfi.MapaInjecaoTPSCollection)
            {
                mapa.ForEach(linha => linha.ForEach((OperableTempoInjecao n) => ObservarTempoReal(n, atualizar, nameof(TempoInjecao.Tempo))));
            }
            foreach (var mapa in mapaSfi.MapaInjecaoMAPCollection)
            {
                mapa.ForEach(linha => linha.ForEach((OperableTempoInjecao n) => ObservarTempoReal(n, atualizar, nameof(TempoInjecao.Tempo))));
            }
        }

        /// <summary>
        /// Os campos da imagem que as outras ligações não enviam, cada um pelo caminho que o deserializador registra e
        /// com a conversão do serializador; as partes do EBC e do EGS por WriteModelEBC e WriteModelEGS.
        /// </summary>
        private void LigarCamposImagem()
        {
            // Selectors from ConfigValueSelectors turn a model into the value stored in its field
            // wherever a lambda is not written inline.
            var s = new ConfigValueSelectors();
            // Local helper: each cell of a correction map sends Porcentagem, converted by
            // CoercePorcentagemBack, to field campo, using the cell's position i as the index.
            void Correcoes<TCarga, TLinha>(IMapa<OperableCorrecao, TCarga, TLinha> mapa, string campo) =>
                ObservarElementos(Celulas(mapa), nameof(Correcao.Porcentagem), (n, i) => OnPropertyChanged(n, campo, tempoRealRequest, m => SfiProtocol.CoercePorcentagemBack(m.Porcentagem), i));
            // With the default cilindro of -1 the cell index alone addresses the field; with a
            // cylinder number the indices are {cilindro, i}. For example, cell 5 of cylinder 2
            // sends indices 2 and 5.
            void Pontos<TCarga, TLinha>(IMapa<OperablePontoIgnicao, TCarga, TLinha> mapa, string campo, int cilindro = -1) =>
                ObservarElementos(Celulas(mapa), nameof(PontoIgnicao.Ponto), (n, i) => OnPropertyChanged(n, campo, tempoRealRequest, s.OperablePontoIgnicaoValue, cilindro < 0 ? new[] { i } : new[] { cilindro, i }));

            // Nome is padded on the right to at least 16 characters, so "ABC" becomes ABC followed
            // by 13 spaces. string.Format does not shorten longer names.
            ObservarTempoReal(mapaSfi, n => OnPropertyChanged(n, SfiProtocol.NomeFieldPath, tempoRealRequest, m => string.Format("{0,-16}", m.Nome)), nameof(SFI.Nome));

            // Axis scales come from the first map of the collection only: its rows give the rpm
            // scale and its columns the TPS scale. First throws on an empty collection.
            var injecaoTps = mapaSfi.MapaInjecaoTPSCollection.First();
            ObservarElementos(Linhas(injecaoTps), nameof(RPM.Rotacoes), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaRotacaoFieldPath, tempoRealRequest, m => SfiProtocol.CoerceRotacaoBack(m.Rotacoes), i));
            ObservarElementos(Colunas(injecaoTps), nameof(TPS.Porcentagem), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaTpsFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.Porcentagem), i));
            // The MAP pressure scale likewise comes from the first map of
            // MapaInjecaoMAPCollection.
            ObservarElementos(Colunas(mapaSfi.MapaInjecaoMAPCollection.First()), nameof(MAP.Pressao), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaMapFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.Pressao), i));
            ObservarElementos(Colunas(mapaSfi.MapaInjecaoPartidaTemperatura), nameof(Temperatura.Graus), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaTemperaturaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEscalaTemperaturaBackToShort(m.Graus), i));

            // Each correction map sends to its own field through the Correcoes helper.
            Correcoes(mapaSfi.MapaInjecaoTemperaturaMotor, SfiProtocol.InjecaoTemperaturaMotorFieldPath);
            Correcoes(mapaSfi.MapaInjecaoTemperaturaAr, SfiProtocol.InjecaoTemperaturaArFieldPath);
            Correcoes(mapaSfi.CorrecaoInjecaoRPM, SfiProtocol.InjecaoRpmFieldPath);
            Correcoes(mapaSfi.CorrecaoInjecaoTPS, SfiProtocol.InjecaoCorrecaoTpsFieldPath);
            Correcoes(mapaSfi.CorrecaoInjecaoMAP, SfiProtocol.InjecaoCorrecaoMapFieldPath);
            ObservarElementos(Celulas(mapaSfi.MapaAnguloInjecaoRPM), nameof(AnguloInjecao.Angulo), (n, i) => OnPropertyChanged(n, SfiProtocol.AnguloInjecaoRpmFieldPath, tempoRealRequest, m => SfiProtocol.CoerceAnguloInjecaoBack(m.Angulo), i));
            // The battery-correction conversion also takes VersaoModulo, so the stored form
            // depends on the module version.
            ObservarElementos(Celulas(mapaSfi.CorrecaoInjecaoBateria), nameof(CorrecaoBateria.Tempo), (n, i) => OnPropertyChanged(n, SfiProtocol.InjecaoBateriaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceCorrecaoBateriaBack(m.Tempo, VersaoModulo), i));
            ObservarElementos(Celulas(mapaSfi.MapaInjecaoPartidaTemperatura), nameof(TempoInjecao.Tempo), (n, i) => OnPropertyChanged(n, SfiProtocol.InjecaoPartidaTemperaturaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTempoInjecaoBack(m.Tempo), i));
            Pontos(mapaSfi.MapaPontoPartidaTemperatura, SfiProtocol.IgnicaoPartidaTemperaturaFieldPath);
            Pontos(mapaSfi.MapaDefasagemMap, SfiProtocol.DefasagemIgnicaoFieldPath);

            var sonda = mapaSfi.MapaSondaMAP;
            // CorrecaoMaxima and CorrecaoMaximaRetira share the CorrecaoMaximaSonda type but go to
            // separate fields, both unconverted.
            ObservarTempoReal(sonda.CorrecaoMaxima, n => OnPropertyChanged(n, SfiProtocol.InjecaoSondaMaxFieldPath, tempoRealRequest, m => m.Valor), nameof(CorrecaoMaximaSonda.Valor));
            ObservarTempoReal(sonda.CorrecaoMaximaRetira, n => OnPropertyChanged(n, SfiProtocol.InjecaoCorrecaoSondaMaxRetiraFieldPath, tempoRealRequest, m => m.Valor), nameof(CorrecaoMaximaSonda.Valor));
            // The SensorSonda here is the one inside MapaSondaMAP, the object
            // CoerceConfiguracoes2Back reads Choice from. ModeloWB is cast to byte before sending.
            ObservarTempoReal(sonda.SensorSonda, n => OnPropertyChanged(n, SfiProtocol.SondaModeloFieldPath, tempoRealRequest, m => (byte)m.ModeloWB), nameof(SensorSonda.ModeloWB));
            ObservarElementos(Celulas(sonda), nameof(OperableSonda.Value), (n, i) => OnPropertyChanged(n, SfiProtocol.InjecaoSondaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceSondaMapaBackToUshort(m.Value), i));

            var nitro = mapaSfi.CorrecaoInjecaoNitro;
            ObservarElementos(Celulas(nitro), nameof(CorrecaoNitro.Valor), (n, i) => OnPropertyChanged(n, SfiProtocol.CorrecaoNitroInjecaoFieldPath, tempoRealRequest, m => m.Valor, i));
            // The nitro map sends its rpm and load scales unconverted, unlike the injection scales
            // above.
            ObservarElementos(Linhas(nitro), nameof(RPM.Rotacoes), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaCorrecaoNitroRpmFieldPath, tempoRealRequest, m => m.Rotacoes, i));
            ObservarElementos(Colunas(nitro), nameof(CargaCorrecaoNitro.Valor), (n, i) => OnPropertyChanged(n, SfiProtocol.EscalaCorrecaoNitroCargaFieldPath, tempoRealRequest, m => m.Valor, i));
            // Each per-gear nitro percentage is a ByteField, sent at its index without conversion.
            ObservarElementos(mapaSfi.NitroPwmConfig.PorcentagemNitroMarchas, nameof(ByteField.Value), (n, i) => OnPropertyChanged(n, SfiProtocol.PorcentagemNitroMarchasFieldPath, tempoRealRequest, m => m.Value, i));

            var doisStep = mapaSfi.MapaPonto2Step;
            // The two-step map sends rpm breakpoints raw but pressure breakpoints through
            // CoerceEscalaPressaoBackToShort, as the injection MAP scale does.
            ObservarElementos(Linhas(doisStep), nameof(RPM.Rotacoes), (n, i) => OnPropertyChanged(n, SfiProtocol.MapaPonto2StepEscalaRpmFieldPath, tempoRealRequest, m => m.Rotacoes, i));
            ObservarElementos(Colunas(doisStep), nameof(MAP.Pressao), (n, i) => OnPropertyChanged(n, SfiProtocol.MapaPonto2StepEscalaMapFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.Pressao), i));
            Pontos(doisStep, SfiProtocol.MapaPonto2StepFieldPath);

            for (var i = 0; i < mapaSfi.AjusteRapidoInjecaoCilindro.Count; i++)
            {
                // Copies i because the lambda runs later and the for-loop variable is shared by
                // every closure. Without the copy, each cell would send the final value of i,
                // which is the cylinder count.
                var cilindro = i;
                ObservarElementos(Celulas(mapaSfi.AjusteRapidoInjecaoCilindro[i]), nameof(CorrecaoDecimal.Porcentagem), (n, j) => OnPropertyChanged(n, SfiProtocol.AjusteRapidoInjecaoFieldPath, tempoRealRequest, s.OperableAjusteRapido, cilindro, j));
            }
            for (var i = 0; i < mapaSfi.AjusteRapidoIgnicaoCilindro.Count; i++)
            {
                // i is passed as an argument and evaluated at the call, so no copy is needed here.
                Pontos(mapaSfi.AjusteRapidoIgnicaoCilindro[i], SfiProtocol.AjusteRapidoIgnicaoFieldPath, i);
            }

            var ventoinha = mapaSfi.Eletroventilador;
            ObservarTempoReal(ventoinha, n => OnPropertyChanged(n, SfiProtocol.VentoinhaEnriquecimentoFieldPath, tempoRealRequest, m => m.Enriquecimento), nameof(Eletroventilador.Enriquecimento));
            // Only the first two fan stages are wired, each with on and off temperatures, so
            // Estagios must hold at least two items.
            ObservarTempoReal(ventoinha.Estagios[0].TemperaturaAtivacao, n => OnPropertyChanged(n, SfiProtocol.VentiladorLigarFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTemperaturaEletroventiladorBackToByte(m.Graus)), nameof(Temperatura.Graus));
            ObservarTempoReal(ventoinha.Estagios[0].TemperaturaDesativacao, n => OnPropertyChanged(n, SfiProtocol.VentiladorDesligarFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTemperaturaEletroventiladorBackToByte(m.Graus)), nameof(Temperatura.Graus));
            ObservarTempoReal(ventoinha.Estagios[1].TemperaturaAtivacao, n => OnPropertyChanged(n, SfiProtocol.Ventilador2LigarFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTemperaturaEletroventiladorBackToByte(m.Graus)), nameof(Temperatura.Graus));
            ObservarTempoReal(ventoinha.Estagios[1].TemperaturaDesativacao, n => OnPropertyChanged(n, SfiProtocol.Ventilador2DesligarFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTemperaturaEletroventiladorBackToByte(m.Graus)), nameof(Temperatura.Graus));
            // The air-conditioning switch of fan stage 1 re-sends Booster's Configuracoes3, and
            // that of stage 2 re-sends ComandoVariavel's Configuracoes4. Those fields go out with
            // their owning model even when the change came from the fan.
            ObservarTempoReal(ventoinha.Estagios[0], n => SendFieldPath(mapaSfi.Booster, "Configuracoes3", mapaSfi, tempoRealRequest), nameof(EstagioEletroventilador.AcionamentoArCondicionado));
            ObservarTempoReal(ventoinha.Estagios[1], n => SendFieldPath(mapaSfi.ComandoVariavel, "Configuracoes4", mapaSfi, tempoRealRequest), nameof(EstagioEletroventilador.AcionamentoArCondicionado));
            // AcionamentoInvertido re-sends the Configuracoes6 options through the NitroPwmConfig
            // sender, the same call ModoDelayNitro triggers in LigarSendPaths.
            ObservarTempoReal(mapaSfi.SaidaTemporizada, n => SendConfiguracoes6OpcoesPath(mapaSfi.NitroPwmConfig), nameof(SaidaTemporizada.AcionamentoInvertido));

            var marchaLenta = mapaSfi.ControleMarchaLenta;
            // ObservarTudo takes no property names; its action re-sends all eleven idle-control
            // fields whichever property of marchaLenta changed.
            ObservarTudo(() =>
            {
                OnPropertyChanged(marchaLenta, SfiProtocol.MotorPassoModoFuncionamentoFieldPath, tempoRealRequest, m => (byte)m.MotorPassoModoFuncionamento);
                OnPropertyChanged(marchaLenta, SfiProtocol.MotorPassoPosicaoInicialFieldPath, tempoRealRequest, m => m.MotorPassoPosicaoInicial);
                OnPropertyChanged(marchaLenta, SfiProtocol.MotorPassoAbrirPartidaFieldPath, tempoRealRequest, m => m.MotorPassoAbrirPartida);
                OnPropertyChanged(marchaLenta, SfiProtocol.MotorPassoAbrirLentaFieldPath, tempoRealRequest, m => m.MotorPassoAbrirLenta);
                OnPropertyChanged(marchaLenta, SfiProtocol.MotorPassoVelocidadeMaximaFieldPath, tempoRealRequest, m => m.MotorPassoVelocidadeMaxima);
                OnPropertyChanged(marchaLenta, SfiProtocol.TpsMotorPassoFieldPath, tempoRealRequest, m => m.TpsMotorPasso);
                OnPropertyChanged(marchaLenta, SfiProtocol.MarchaLentaPartidaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceMarchaLentaPartidaBack(m.TempoAcionamentoPartida));
                OnPropertyChanged(marchaLenta, SfiProtocol.MarchaLentaTemperaturaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceMarchaLentaTemperaturaBackToByte(m.TemperaturaAtivacao));
                OnPropertyChanged(marchaLenta, SfiProtocol.MarchaLentaTesteFieldPath, tempoRealRequest, m => m.IntervaloRetesteRotacao);
                OnPropertyChanged(marchaLenta, SfiProtocol.MarchaLentaEnriquecimentoFieldPath, tempoRealRequest, m => m.Enriquecimento);
                OnPropertyChanged(marchaLenta, SfiProtocol.MarchaLentaPontoFieldPath, tempoRealRequest, m => SfiProtocol.CoerceMarchaLentaPontoBack(m.AtuacaoPontoMaximo));
            }, new[] { marchaLenta });

            // RotacaoSemiSequencial is a single RPM object, sent raw.
            ObservarTempoReal(mapaSfi.ConfiguracoesInjecao.RotacaoSemiSequencial, n => OnPropertyChanged(n, SfiProtocol.RotacaoSemiSequencialFieldPath, tempoRealRequest, m => m.Rotacoes), nameof(RPM.Rotacoes));
            // AtrasoPontoTwoStep is converted with CoercePontoIgnicaoBack before it goes to
            // AtrasoPontoFieldPath.
            ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, SfiProtocol.AtrasoPontoFieldPath, tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.AtrasoPontoTwoStep)), nameof(CorteArrancada.AtrasoPontoTwoStep));
            ObservarTempoReal(mapaSfi.PrimeiroPulsoPartida, n => OnPropertyChanged(n, SfiProtocol.PrimeiroPulsoPartidaFieldPath, tempoRealRequest, m => m.Value), nameof(ByteField.Value));
            ObservarTempoReal(mapaSfi.PrimeiroPulsoPartidaQuente, n => OnPropertyChanged(n, SfiProtocol.PrimeiroPulsoPartidaQuenteFieldPath, tempoRealRequest, m => m.Value), nameof(ByteField.Value));
            ObservarTempoReal(mapaSfi.TpsInjecaoPartida, n => OnPropertyChanged(n, SfiProtocol.TpsInjecaoPartidaFieldPath, tempoRealRequest, m => m.Value), nameof(ByteField.Value));

            var tracao = mapaSfi.ControleTracaoPonto.Estagios;
            // Stages below NumEstagiosControleTracaoPonto use the main field with index i, and the
            // rest use the Extra field with i minus that count. With a count of 8, stage index 9
            // sends index 1 of ControleTracaoPontoExtraFieldPath.
            ObservarElementos(tracao, nameof(EstagioControleTracaoPonto.Correcao), (n, i) => OnPropertyChanged(n, i < SfiProtocol.NumEstagiosControleTracaoPonto ? SfiProtocol.ControleTracaoPontoFieldPath : SfiProtocol.ControleTracaoPontoExtraFieldPath, tempoRealRequest, s.EstagioTracaoPontoCorrecao, i < SfiProtocol.NumEstagiosControleTracaoPonto ? i : i - SfiProtocol.NumEstagiosControleTracaoPonto));
            ObservarElementos(tracao, nameof(EstagioControleTracaoPonto.Tempo), (n, i) => OnPropertyChanged(n, i < SfiProtocol.NumEstagiosControleTracaoPonto ? SfiProtocol.ControleTracaoTempoFieldPath : SfiProtocol.ControleTracaoTempoExtraFieldPath, tempoRealRequest, s.EstagioTracaoPontoTempo, i < SfiProtocol.NumEstagiosControleTracaoPonto ? i : i - SfiProtocol.NumEstagiosControleTracaoPonto));

            var calibracoes = mapaSfi.CalibracoesBorboleta;
            // Throttle calibration uses the same send-everything approach: ten state and offset
            // fields are re-sent on any change.
            ObservarTudo(() =>
            {
                OnPropertyChanged(calibracoes, SfiProtocol.CalibrandoBorboletaFieldPath, tempoRealRequest, m => m.CalibrandoBorboleta);
                OnPropertyChanged(calibracoes, SfiProtocol.SentidoAceleracaoFieldPath, tempoRealRequest, m => m.SentidoAceleracao);
                OnPropertyChanged(calibracoes, SfiProtocol.Pedal1OffsetBaixoFieldPath, tempoRealRequest, m => m.Pedal1OffsetBaixo);
                OnPropertyChanged(calibracoes, SfiProtocol.Pedal1OffsetAltoFieldPath, tempoRealRequest, m => m.Pedal1OffsetAlto);
                OnPropertyChanged(calibracoes, SfiProtocol.Pedal2OffsetBaixoFieldPath, tempoRealRequest, m => m.Pedal2OffsetBaixo);
                OnPropertyChanged(calibracoes, SfiProtocol.Pedal2OffsetAltoFieldPath, tempoRealRequest, m => m.Pedal2OffsetAlto);
                OnPropertyChanged(calibracoes, SfiProtocol.Tps1OffsetBaixoFieldPath, tempoRealRequest, m => m.Tps1OffsetBaixo);
                OnPropertyChanged(calibracoes, SfiProtocol.Tps1OffsetAltoFieldPath, tempoRealRequest, m => m.Tps1OffsetAlto);
                OnPropertyChanged(calibracoes, SfiProtocol.Tps2OffsetBaixoFieldPath, tempoRealRequest, m => m.Tps2OffsetBaixo);
                OnPropertyChanged(calibracoes, SfiProtocol.Tps2OffsetAltoFieldPath, tempoRealRequest, m => m.Tps2OffsetAlto);
            }, new[] { calibracoes });
            // The pedal-to-TPS map and the idle map use different selectors, OperableBorboletaTps1
            // and OperableBorboletaTps2.
            ObservarElementos(Celulas(mapaSfi.BorboletaConfiguracoesGerais.MapaTPS), nameof(TPS.Porcentagem), (n, i) => OnPropertyChanged(n, SfiProtocol.RelacaoPedalTpsBeFieldPath, tempoRealRequest, s.OperableBorboletaTps1, i));
            ObservarElementos(Celulas(mapaSfi.BorboletaMarchaLenta.MapaLenta), nameof(TPS.Porcentagem), (n, i) => OnPropertyChanged(n, SfiProtocol.MapaLentaFieldPath, tempoRealRequest, s.OperableBorboletaTps2, i));

            // For input functions, the listed fields are re-sent as the serializer writes them,
            // whichever item changed.
            ObservarTudo(() => EnviarComoSerializado(SfiProtocol.PressaoMaximaEntradasFieldPath, SfiProtocol.SensorExternoFieldPath, SfiProtocol.TabelaRelTensaoPressaoFieldPath,
                SfiProtocol.BordaEntradaFieldPath, SfiProtocol.EntradaTensaoDisparoFieldPath, SfiProtocol.PullUpFieldPath), mapaSfi.FuncoesEntrada);
            ObservarTudo(() => EnviarComoSerializado(SfiProtocol.MedidoresPath, SfiProtocol.FrequenciasPath), mapaSfi.FrequenciaCanais);
            var suplementar = mapaSfi.ConfiguracoesInjecao.SequenciaInjecaoSuplementar;
            // Cells of the ignition, main and supplementary sequences, plus the supplementary
            // map's rows and columns, share one re-send of four fields. The explicit type argument
            // lets the rows and columns join the cell sequence.
            ObservarTudo(() => EnviarComoSerializado(SfiProtocol.SequenciaIgnicaoFieldPath, SfiProtocol.SequenciaInjecaoPrincipalFieldPath, SfiProtocol.SequenciaInjecaoSuplementarFieldPath, SfiProtocol.InjetorSuplementarFieldPath),
                Celulas(mapaSfi.ConfiguracoesIgnicao.SequenciaIgnicao).Concat(Celulas(mapaSfi.ConfiguracoesInjecao.SequenciaInjecao)).Concat(Celulas(suplementar))
                    .Concat<INotifyPropertyChanged>(Linhas(suplementar)).Concat(Colunas(suplementar)));

            for (var k = 0; k < mapaSfi.TabelasSensoresTemperatura.Length; k++)
            {
                // Copied for the same reason as cilindro above. The indices are table, then column
                // (0 for Valor1, converted as a voltage, 1 for Valor2, converted as a
                // temperature), then row l.
                var tabela = k;
                ObservarElementos(mapaSfi.TabelasSensoresTemperatura[k], nameof(ConvertionTableItem.Valor1), (n, l) => OnPropertyChanged(n, SfiProtocol.TabelasSensoresTemperaturaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceVoltagemTabelasSensoresBack(m.Valor1), tabela, 0, l));
                ObservarElementos(mapaSfi.TabelasSensoresTemperatura[k], nameof(ConvertionTableItem.Valor2), (n, l) => OnPropertyChanged(n, SfiProtocol.TabelasSensoresTemperaturaFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTemperaturaTabelasSensoresBackToShort(m.Valor2), tabela, 1, l));
            }
            // Back-pressure targets send each cell's Pressao converted to unsigned short,
            // alongside the UpdateSfiData subscriptions on the same map.
            ObservarElementos(Celulas(mapaSfi.ControleContraPressao.Mapa), nameof(MAP.Pressao), (n, i) => OnPropertyChanged(n, SfiProtocol.ContraPressaoAlvosFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEbcPressaoBackToUShort(m.Pressao), i));

            var ebc = mapaSfi.Ebc;
            // Any change in the six EBC models rewrites the whole EBC block via WriteModelEBC.
            // TpsMinimo and TempoDesarme are also sent individually below, so one edit can send
            // twice.
            ObservarTudo(() => WriteModelEBC(mapaSfi), new INotifyPropertyChanged[] { ebc.AcionamentoParaquedas, ebc.ConfiguracaoBooster, ebc.ControleFreio, ebc.ControlePressaoTracao, ebc.FuncaoBurnOut, ebc.CalibracaoAtuadores });
            ObservarTempoReal(ebc.ConfiguracaoBooster, n => OnPropertyChanged(n, SfiProtocol.EbcTpsMinimoFieldPath, tempoRealRequest, m => m.TpsMinimo), nameof(ConfiguracaoBooster.TpsMinimo));
            ObservarTempoReal(ebc.ConfiguracaoBooster, n => OnPropertyChanged(n, SfiProtocol.EbcTempoDesarmeFieldPath, tempoRealRequest, m => m.TempoDesarme), nameof(ConfiguracaoBooster.TempoDesarme));
            var estagiosEbc = ebc.ControleBooster.Estagios;
            // All six stage properties are sent by stage index: pressures and time are converted,
            // while Rpm and Velocidade go raw.
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.PressaoInicial), (n, i) => OnPropertyChanged(n, SfiProtocol.EbcPressaoInicialFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEbcPressaoBackToShort(m.PressaoInicial), i));
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.PressaoFinal), (n, i) => OnPropertyChanged(n, SfiProtocol.EbcPressaoFieldPath, tempoRealRequest, m => SfiProtocol.CoerceEbcPressaoBackToShort(m.PressaoFinal), i));
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.Tempo), (n, i) => OnPropertyChanged(n, SfiProtocol.EbcTempoFieldPath, tempoRealRequest, m => SfiProtocol.CoerceTempoBoosterBack(m.Tempo), i));
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.Rpm), (n, i) => OnPropertyChanged(n, SfiProtocol.EbcRpmFieldPath, tempoRealRequest, m => m.Rpm, i));
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.Velocidade), (n, i) => OnPropertyChanged(n, SfiProtocol.EbcVelocidadeFieldPath, tempoRealRequest, m => m.Velocidade, i));
            // EstagioEgs is stored one lower than in the model, so a model value of 1 goes out as
            // 0.
            ObservarElementos(estagiosEbc, nameof(EstagioBoosterEbc.EstagioEgs), (n, i) => OnPropertyChanged(n, SfiProtocol.EstagioEgsEbcFieldPath, tempoRealRequest, m => (byte)(m.EstagioEgs - 1), i));

            var marchas = mapaSfi.Egs.Geral.ConfiguracoesMarchas;
            // Any gear-configuration change rewrites the EGS block. Only the first NumEstagiosEgs
            // gears also send TempoCorte through its own field.
            ObservarTudo(() => WriteModelEGS(mapaSfi), marchas);
            ObservarElementos(marchas.Take(SfiProtocol.NumEstagiosEgs), nameof(Model.EGS.ConfiguracaoMarcha.TempoCorte), (n, i) => OnPropertyChanged(n, SfiProtocol.EgsTempoCorteFieldPath, tempoRealRequest, s.EgsMarchaTempoCorte, i));
        }

        /// <summary>
        /// Roda UpdateSfiData uma vez para as mudanças de agora: na thread da tela (com SynchronizationContext), depois
        /// que ela termina o que está fazendo, para que alterar muitas células de uma vez custe um UpdateSfiData só.
        /// </summary>
        private void AgendarUpdateSfiData()
        {
            // Without a SynchronizationContext the update runs at once, so each change makes its
            // own UpdateSfiData call.
            var contexto = SynchronizationContext.Current;
            if (contexto == null)
            {
                UpdateSfiData(mapaSfi, tempoRealRequest);
                return;
            }
            // A call is already queued; it reads mapaSfi when it runs, so this change is covered.
            if (updateSfiDataAgendado)
            {
                return;
            }
            // For example, pasting 50 cells on the UI thread raises 50 changes. The first queues
            // one Post, the other 49 return above, and one UpdateSfiData covers all of them.
            updateSfiDataAgendado = true;
            contexto.Post(n =>
            {
                // The flag is cleared before updating, so a change made during UpdateSfiData
                // queues a new run instead of being missed.
                updateSfiDataAgendado = false;
                // DesligarTempoReal nulls the image, so a run queued before deactivation skips
                // sending.
                if (imagemTempoReal != null)
                {
                    UpdateSfiData(mapaSfi, tempoRealRequest);
                }
            }, null);
        }

        private sealed partial class FieldPathSenders
        {
            /// <summary>
            /// Set by the object initializer in LigarFieldPathSenders; the handlers read the
            /// service, map and callback from here.
            /// </summary>
            internal USBDeviceEFIService servico;
            internal Func<string, object, TempoRealRequestResponse> tempoRealRequest;
            internal SFI mapaSfi;
            private Func<ConfiguracoesInjecao, byte> configuracoes3SaidaBanca5;
            private Func<ConfiguracoesInjecao, byte> configuracoes2TipoMapaInjecao;
            private Func<ConfiguracoesInjecao, byte> configuracoes3CargaCorrecaoSonda;
            private Func<ConfiguracoesInjecao, byte> configuracoes4SincronismoInjecao;
            private Func<ConfiguracoesIgnicao, byte> configuracoes2SensorRodaFonica;
            private Func<ConfiguracoesIgnicao, byte> configuracoes2BordaFaseComando;
            private Func<ConfiguracoesIgnicao, byte> configuracoes2TipoSaidaIgnicao;
            private Func<ConfiguracoesIgnicao, byte> configuracoes4Ignicao;
            private Func<ConfiguracoesIgnicao, byte> configuracoesSinalIgnicao;
            private Func<ConfiguracoesIgnicao, byte> configuracoes2SinalIgnicao;

            /// <summary>
            /// Builds the second configuration byte from the ignition model m plus the injection
            /// map type, anti-lag state, sonda choice and datalogger start, all taken from mapaSfi,
            /// so mapaSfi must be set before any handler calls this.
            /// </summary>
            private byte CoerceConfiguracoes2Back(ConfiguracoesIgnicao m)
            {
                return SfiProtocol.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, m.SinalIgnicao);
            }
        }

        private sealed partial class TempoRealBindings
        {
            /// <summary>
            /// Filled by the object initializer in LigarTempoRealBindings.
            /// </summary>
            internal USBDeviceEFIService servico;
            internal Func<string, object, TempoRealRequestResponse> tempoRealRequest;
            internal SFI mapaSfi;
        }
    }
}
