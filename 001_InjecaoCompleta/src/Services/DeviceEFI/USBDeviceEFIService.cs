using InjecaoCompleta.Model;
using Microsoft.Practices.Prism.ViewModel;
using System;
using Util = InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        private sealed partial class FieldPathSenders
        {
            internal void OnMarchaLentaMotorPassoAbrirACChanged(MarchaLenta n)
            {
                this.servico.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirACFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirAC, new int[0]);
            }

            internal void OnMarchaLentaMotorPassoAbrirTpsAltoChanged(MarchaLenta n)
            {
                this.servico.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirTpsAltoFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirTpsAlto, new int[0]);
            }

            internal void OnMarchaLentaMotorPassoAbrirFrioChanged(MarchaLenta n)
            {
                this.servico.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirFrioFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirFrio, new int[0]);
            }

            internal void OnMarchaLentaMotorPassoEnriquecimentoChanged(MarchaLenta n)
            {
                this.servico.OnPropertyChanged<MarchaLenta>(n, "MotorPassoEnriquecimentoFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoEnriquecimento, new int[0]);
            }

            internal void OnMarchaLentaRpmArCondicionadoChanged(MarchaLenta n)
            {
                this.servico.OnPropertyChanged<MarchaLenta>(n, "MarchaLentaRpmArCondicionado", this.tempoRealRequest, (MarchaLenta m) => m.RpmArCondicionado, new int[0]);
            }

            internal void OnInjecaoRapidaMotorFrioChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaMotorFrio", this.tempoRealRequest, (InjecaoRapida m) => m.MotorFrio, new int[0]);
            }

            internal void OnInjecaoRapidaPulsoMaximoChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoMaximo", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoMaximo), new int[0]);
            }

            internal void OnInjecaoRapidaPulsoTotalChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoTotal", this.tempoRealRequest, (InjecaoRapida m) => m.PulsoTotal, new int[0]);
            }

            internal void OnInjecaoRapidaRpmChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaRPMMaximo", this.tempoRealRequest, (InjecaoRapida m) => m.RPM, new int[0]);
            }

            internal void OnInjecaoRapidaTempoInjecaoRapidaChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "TempoInjecaoRapidaFieldPath", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida), new int[0]);
            }

            internal void OnInjecaoRapidaVariacaoCargaRapidaChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "VariacaoCargaRapidaFieldPath", this.tempoRealRequest, (InjecaoRapida m) => m.VariacaoCargaRapida, new int[0]);
            }

            internal void OnInjecaoRapidaRotacaoIntermediariaChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaRotacaoIntermediariaPath", this.tempoRealRequest, (InjecaoRapida m) => m.RotacaoIntermediaria, new int[0]);
            }

            internal void OnInjecaoRapidaPulsoIntermediarioChanged(InjecaoRapida n)
            {
                this.servico.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoIntermediarioPath", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoIntermediario), new int[0]);
            }

            internal void OnDebitoRpmMaximoChanged(DebitoCombustivel n)
            {
                this.servico.OnPropertyChanged<DebitoCombustivel>(n, "DebitoRpmMaximoFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoRpmMaximo, new int[0]);
            }

            internal void OnDebitoVariacaoCargaChanged(DebitoCombustivel n)
            {
                this.servico.OnPropertyChanged<DebitoCombustivel>(n, "DebitoVariacaoCargaFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoVariacaoCarga, new int[0]);
            }

            internal void OnDebitoPorcentagemChanged(DebitoCombustivel n)
            {
                this.servico.OnPropertyChanged<DebitoCombustivel>(n, "DebitoPorcentagemFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoPorcentagem, new int[0]);
            }

            internal void OnDebitoTempoChanged(DebitoCombustivel n)
            {
                this.servico.OnPropertyChanged<DebitoCombustivel>(n, "DebitoTempoFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => Util.CoerceTempoInjecaoRapidaBack(m.DebitoTempo), new int[0]);
            }

            internal void OnInjecaoDeadTimeInjetoresChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "DeadtimeInjetores", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceTempoBack(m.DeadTimeInjetores), new int[0]);
            }

            internal void OnInjecaoModoInjecaoChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "InjecaoModoInjecao", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceModoInjecaoBack(m.ModoInjecao), new int[0]);
            }

            internal void OnInjecaoPressaoMaximaTurboChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "PressaoMaximoTurbo", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoercePressaoMaximaTurboBackToByte(m.PressaoMaximaTurbo), new int[0]);
            }

            internal void OnInjecaoRotacaoMaximaChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "MaximaRotacao", this.tempoRealRequest, (ConfiguracoesInjecao m) => m.RotacaoMaxima, new int[0]);
            }

            internal void OnInjecaoSaidaBanca5Changed(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes3", this.tempoRealRequest, configuracoes3SaidaBanca5 ?? (configuracoes3SaidaBanca5 = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)), new int[0]);
            }

            internal void OnInjecaoTipoInjecaoMotorChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "InjecaoTipoMotor", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceTipoInjecaoMotorBack(m.TipoInjecaoMotor), new int[0]);
            }

            internal void OnInjecaoTipoMarchaLentaChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceConfiguracoesBack(this.servico.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout), new int[0]);
            }

            internal void OnInjecaoTipoMapaInjecaoChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes2", this.tempoRealRequest, configuracoes2TipoMapaInjecao ?? (configuracoes2TipoMapaInjecao = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes2Back(m.TipoMapaInjecao, mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica, mapaSfi.ConfiguracoesIgnicao.BordaFaseComando, mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void OnInjecaoTipoInjecaoRapidaChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceConfiguracoesBack(this.servico.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout), new int[0]);
            }

            internal void OnInjecaoCargaCorrecaoSondaChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes3", this.tempoRealRequest, configuracoes3CargaCorrecaoSonda ?? (configuracoes3CargaCorrecaoSonda = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)), new int[0]);
            }

            internal void OnInjecaoSincronismoInjecaoChanged(ConfiguracoesInjecao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes4", this.tempoRealRequest, configuracoes4SincronismoInjecao ?? (configuracoes4SincronismoInjecao = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes4Back(mapaSfi.ConfiguracoesIgnicao.TipoMapaIgnicao, mapaSfi.ConfiguracoesIgnicao.SincronismoFase, m.SincronismoInjecao, mapaSfi.ConfiguracoesIgnicao.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)), new int[0]);
            }

            internal void OnSelecaoMapaInjecaoChanged(SelecaoMapaField n)
            {
                this.servico.OnPropertyChanged<SelecaoMapaField>(n, "SelecaoMapaInjecao", this.tempoRealRequest, (SelecaoMapaField m) => m.Value, new int[]
                {
                    this.servico.GetIndexOf<SelecaoMapaField>(mapaSfi.ConfiguracoesInjecao.SelecaoMapaInjecao, n)
                });
            }

            internal void OnSelecaoMapaSuplementarChanged(SelecaoMapaField n)
            {
                this.servico.OnPropertyChanged<SelecaoMapaField>(n, "SelecaoMapaSuplementarFieldPath", this.tempoRealRequest, (SelecaoMapaField m) => m.Value, new int[0]);
            }

            internal void OnIgnicaoAjusteDistribuidorChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "OffsetDistribuidor", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceAjusteDistribuidorBack(m.AjusteDistribuidor), new int[0]);
            }

            internal void OnIgnicaoAlinhamentoPrimeiroDenteChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "AlinhamentoDente", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceAlinhamentoPrimeiroDenteBack(n.AlinhamentoPrimeiroDente), new int[0]);
            }

            internal void OnIgnicaoAlinhamentoRodaChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "AlinhamentoRoda", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.AlinhamentoRoda, new int[0]);
            }

            internal void OnIgnicaoSensorRodaFonicaChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, configuracoes2SensorRodaFonica ?? (configuracoes2SensorRodaFonica = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void OnIgnicaoDwellFinalChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DwellIgnicaoFinal", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceDwellFinalBack(m.DwellFinal), new int[0]);
            }

            internal void OnIgnicaoDwellInicialChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DwellIgnicaoInicial", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceDwellInicialBack(m.DwellInicial), new int[0]);
            }

            internal void OnIgnicaoFaseComandoChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "FaseComando", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceFaseComandoBack(m.FaseComando), new int[0]);
            }

            internal void OnIgnicaoJanelaDistribuidorChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "GrauJanela", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceJanelaDistribuidorBack(m.JanelaDistribuidor), new int[0]);
            }

            internal void OnIgnicaoNumeroCilindrosChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "NumeroCilindros", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroCilindros, new int[0]);
            }

            internal void OnIgnicaoNumeroDentesFonicaChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DentesFonica", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroDentesFonica, new int[0]);
            }

            internal void OnIgnicaoNumeroFalhasFonicaChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "FalhaFonicao", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroFalhasFonica, new int[0]);
            }

            internal void OnIgnicaoBordaFaseComandoChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, configuracoes2BordaFaseComando ?? (configuracoes2BordaFaseComando = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void OnIgnicaoTipoSaidaIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, configuracoes2TipoSaidaIgnicao ?? (configuracoes2TipoSaidaIgnicao = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void OnIgnicaoTipoIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "SinalIgnicao", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceTipoIgnicaoBack(m.TipoIgnicao), new int[0]);
            }

            internal void OnIgnicaoConfiguracoes4Changed(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes4", this.tempoRealRequest, configuracoes4Ignicao ?? (configuracoes4Ignicao = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes4Back(m.TipoMapaIgnicao, m.SincronismoFase, mapaSfi.ConfiguracoesInjecao.SincronismoInjecao, m.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)), new int[0]);
            }

            internal void OnIgnicaoSinalIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes", this.tempoRealRequest, configuracoesSinalIgnicao ?? (configuracoesSinalIgnicao = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoesBack(this.servico.VersaoModulo, mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta, mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida, m.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout)), new int[0]);
                this.servico.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, configuracoes2SinalIgnicao ?? (configuracoes2SinalIgnicao = new Func<ConfiguracoesIgnicao, byte>(CoerceConfiguracoes2Back)), new int[0]);
            }
        }
    }
}
