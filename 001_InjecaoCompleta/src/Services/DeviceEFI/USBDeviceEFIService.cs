using InjecaoCompleta.Model;
using Microsoft.Practices.Prism.ViewModel;
using System;
using Util = InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        private sealed partial class gs
        {
            internal void bzt(MarchaLenta n)
            {
                this.bvo.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirACFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirAC, new int[0]);
            }

            internal void bzu(MarchaLenta n)
            {
                this.bvo.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirTpsAltoFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirTpsAlto, new int[0]);
            }

            internal void bzv(MarchaLenta n)
            {
                this.bvo.OnPropertyChanged<MarchaLenta>(n, "MotorPassoAbrirFrioFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoAbrirFrio, new int[0]);
            }

            internal void bzw(MarchaLenta n)
            {
                this.bvo.OnPropertyChanged<MarchaLenta>(n, "MotorPassoEnriquecimentoFieldPath", this.tempoRealRequest, (MarchaLenta m) => m.MotorPassoEnriquecimento, new int[0]);
            }

            internal void bzx(MarchaLenta n)
            {
                this.bvo.OnPropertyChanged<MarchaLenta>(n, "MarchaLentaRpmArCondicionado", this.tempoRealRequest, (MarchaLenta m) => m.RpmArCondicionado, new int[0]);
            }

            internal void bzy(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaMotorFrio", this.tempoRealRequest, (InjecaoRapida m) => m.MotorFrio, new int[0]);
            }

            internal void bzz(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoMaximo", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoMaximo), new int[0]);
            }

            internal void caa(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoTotal", this.tempoRealRequest, (InjecaoRapida m) => m.PulsoTotal, new int[0]);
            }

            internal void cab(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaRPMMaximo", this.tempoRealRequest, (InjecaoRapida m) => m.RPM, new int[0]);
            }

            internal void cac(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "TempoInjecaoRapidaFieldPath", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida), new int[0]);
            }

            internal void cad(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "VariacaoCargaRapidaFieldPath", this.tempoRealRequest, (InjecaoRapida m) => m.VariacaoCargaRapida, new int[0]);
            }

            internal void cae(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaRotacaoIntermediariaPath", this.tempoRealRequest, (InjecaoRapida m) => m.RotacaoIntermediaria, new int[0]);
            }

            internal void caf(InjecaoRapida n)
            {
                this.bvo.OnPropertyChanged<InjecaoRapida>(n, "InjecaoRapidaPulsoIntermediarioPath", this.tempoRealRequest, (InjecaoRapida m) => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoIntermediario), new int[0]);
            }

            internal void cag(DebitoCombustivel n)
            {
                this.bvo.OnPropertyChanged<DebitoCombustivel>(n, "DebitoRpmMaximoFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoRpmMaximo, new int[0]);
            }

            internal void cah(DebitoCombustivel n)
            {
                this.bvo.OnPropertyChanged<DebitoCombustivel>(n, "DebitoVariacaoCargaFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoVariacaoCarga, new int[0]);
            }

            internal void cai(DebitoCombustivel n)
            {
                this.bvo.OnPropertyChanged<DebitoCombustivel>(n, "DebitoPorcentagemFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => m.DebitoPorcentagem, new int[0]);
            }

            internal void caj(DebitoCombustivel n)
            {
                this.bvo.OnPropertyChanged<DebitoCombustivel>(n, "DebitoTempoFieldPath", this.tempoRealRequest, (DebitoCombustivel m) => Util.CoerceTempoInjecaoRapidaBack(m.DebitoTempo), new int[0]);
            }

            internal void cak(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "DeadtimeInjetores", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceTempoBack(m.DeadTimeInjetores), new int[0]);
            }

            internal void cal(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "InjecaoModoInjecao", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceModoInjecaoBack(m.ModoInjecao), new int[0]);
            }

            internal void cam(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "PressaoMaximoTurbo", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoercePressaoMaximaTurboBackToByte(m.PressaoMaximaTurbo), new int[0]);
            }

            internal void can(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "MaximaRotacao", this.tempoRealRequest, (ConfiguracoesInjecao m) => m.RotacaoMaxima, new int[0]);
            }

            internal void cao(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes3", this.tempoRealRequest, bvw ?? (bvw = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)), new int[0]);
            }

            internal void caq(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "InjecaoTipoMotor", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceTipoInjecaoMotorBack(m.TipoInjecaoMotor), new int[0]);
            }

            internal void car(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceConfiguracoesBack(this.bvo.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout), new int[0]);
            }

            internal void cat(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes2", this.tempoRealRequest, bvy ?? (bvy = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes2Back(m.TipoMapaInjecao, mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica, mapaSfi.ConfiguracoesIgnicao.BordaFaseComando, mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void cav(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes", this.tempoRealRequest, (ConfiguracoesInjecao m) => Util.CoerceConfiguracoesBack(this.bvo.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout), new int[0]);
            }

            internal void cax(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes3", this.tempoRealRequest, bwa ?? (bwa = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)), new int[0]);
            }

            internal void caz(ConfiguracoesInjecao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesInjecao>(n, "Configuracoes4", this.tempoRealRequest, bwb ?? (bwb = (ConfiguracoesInjecao m) => Util.CoerceConfiguracoes4Back(mapaSfi.ConfiguracoesIgnicao.TipoMapaIgnicao, mapaSfi.ConfiguracoesIgnicao.SincronismoFase, m.SincronismoInjecao, mapaSfi.ConfiguracoesIgnicao.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)), new int[0]);
            }

            internal void cbb(SelecaoMapaField n)
            {
                this.bvo.OnPropertyChanged<SelecaoMapaField>(n, "SelecaoMapaInjecao", this.tempoRealRequest, (SelecaoMapaField m) => m.Value, new int[]
                {
                    this.bvo.GetIndexOf<SelecaoMapaField>(mapaSfi.ConfiguracoesInjecao.SelecaoMapaInjecao, n)
                });
            }

            internal void cbc(SelecaoMapaField n)
            {
                this.bvo.OnPropertyChanged<SelecaoMapaField>(n, "SelecaoMapaSuplementarFieldPath", this.tempoRealRequest, (SelecaoMapaField m) => m.Value, new int[0]);
            }

            internal void cbd(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "OffsetDistribuidor", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceAjusteDistribuidorBack(m.AjusteDistribuidor), new int[0]);
            }

            internal void cbe(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "AlinhamentoDente", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceAlinhamentoPrimeiroDenteBack(n.AlinhamentoPrimeiroDente), new int[0]);
            }

            internal void cbf(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "AlinhamentoRoda", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.AlinhamentoRoda, new int[0]);
            }

            internal void cbg(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, bwd ?? (bwd = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void cbi(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DwellIgnicaoFinal", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceDwellFinalBack(m.DwellFinal), new int[0]);
            }

            internal void cbj(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DwellIgnicaoInicial", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceDwellInicialBack(m.DwellInicial), new int[0]);
            }

            internal void cbk(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "FaseComando", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceFaseComandoBack(m.FaseComando), new int[0]);
            }

            internal void cbl(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "GrauJanela", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceJanelaDistribuidorBack(m.JanelaDistribuidor), new int[0]);
            }

            internal void cbm(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "NumeroCilindros", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroCilindros, new int[0]);
            }

            internal void cbn(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "DentesFonica", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroDentesFonica, new int[0]);
            }

            internal void cbo(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "FalhaFonicao", this.tempoRealRequest, (ConfiguracoesIgnicao m) => m.NumeroFalhasFonica, new int[0]);
            }

            internal void cbp(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, bwe ?? (bwe = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void cbr(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes2", this.tempoRealRequest, bwf ?? (bwf = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)), new int[0]);
            }

            internal void cbt(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "SinalIgnicao", this.tempoRealRequest, (ConfiguracoesIgnicao m) => Util.CoerceTipoIgnicaoBack(m.TipoIgnicao), new int[0]);
            }

            internal void cbu(ConfiguracoesIgnicao n)
            {
                this.bvo.OnPropertyChanged<ConfiguracoesIgnicao>(n, "Configuracoes4", this.tempoRealRequest, bwg ?? (bwg = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoes4Back(m.TipoMapaIgnicao, m.SincronismoFase, mapaSfi.ConfiguracoesInjecao.SincronismoInjecao, m.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)), new int[0]);
            }

            internal void cbw(ConfiguracoesIgnicao n)
            {
                USBDeviceEFIService uSBDeviceEFIService = this.bvo;
                ConfiguracoesIgnicao n2 = n;
                string name = "Configuracoes";
                Func<string, object, TempoRealRequestResponse> expectedResponse = this.tempoRealRequest;
                Func<ConfiguracoesIgnicao, byte> func;
                if ((func = bwh) == null)
                {
                    func = (bwh = (ConfiguracoesIgnicao m) => Util.CoerceConfiguracoesBack(this.bvo.VersaoModulo, mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta, mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida, m.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout));
                }
                uSBDeviceEFIService.OnPropertyChanged<ConfiguracoesIgnicao>(n2, name, expectedResponse, func, new int[0]);
                USBDeviceEFIService uSBDeviceEFIService2 = this.bvo;
                ConfiguracoesIgnicao n3 = n;
                string name2 = "Configuracoes2";
                Func<string, object, TempoRealRequestResponse> expectedResponse2 = this.tempoRealRequest;
                Func<ConfiguracoesIgnicao, byte> func2;
                if ((func2 = bwi) == null)
                {
                    func2 = (bwi = new Func<ConfiguracoesIgnicao, byte>(cby));
                }
                uSBDeviceEFIService2.OnPropertyChanged<ConfiguracoesIgnicao>(n3, name2, expectedResponse2, func2, new int[0]);
            }
        }
    }
}
