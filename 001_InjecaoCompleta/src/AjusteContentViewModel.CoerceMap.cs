/*
 * Brings a stored ECU configuration (an SFI object) up to date when it is moved to a newer
 * firmware version or to a different module type, changing it in place. CoerceMap runs a chain of
 * independent steps, each gated on the old version in sfi.VersaoModulo being below a threshold and
 * the new version being at or above it. So a jump across several thresholds applies every matching
 * step in one call, in the order written. Old fields are copied into new structures, defaults are
 * filled in, tables are rescaled, and outputs the target module is not given are released. The
 * stored version and module are overwritten only at the very end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using CollectionExtensions;
using ALMETO.Core;
using ALMETO.Infrastructure;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Services;
using InjecaoCompleta.Settings;
using Microsoft.Practices.Prism.ViewModel;
using Semver;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel : NotificationObject
    {
        /// <summary>
        /// Mutates sfi in place and returns nothing; novaVersao is the target firmware version and
        /// novoModulo the target module. Because sfi.VersaoModulo is not written until the last
        /// lines, every gate below compares against the version the map started with. Most gates
        /// fire only when a threshold is crossed upwards, so a call with an equal or lower version
        /// skips them. The frequency-channel loop and the module-change block are the exceptions
        /// and can run on any call.
        /// </summary>
        public static void CoerceMap(SFI sfi, SemVersion novaVersao, AlmetoDevice novoModulo)
        {
            // Migration into the 6.0.0-alfa layout. It assumes ControleRotacao.Estagios has at
            // least one stage, because index 0 is read directly.
            if (novaVersao >= (SemVersion)"6.0.0-alfa" && sfi.VersaoModulo < (SemVersion)"6.0.0-alfa")
            {
                // The new initial RPM is seeded from the first stage's RPM before the stages are
                // rewritten.
                sfi.ControleRotacao.RpmInicial = sfi.ControleRotacao.Estagios[0].Rpm;
                // Every stage inherits the single launch-cut timing, RPM and cut percentage that
                // were stored in CorteArrancada, and its enrichment starts at zero. The cut
                // percentage is narrowed to sbyte.
                foreach (var estagio in sfi.ControleRotacao.Estagios)
                {
                    estagio.Ponto = sfi.CorteArrancada.AtrasoPonto;
                    estagio.RpmAntes = sfi.CorteArrancada.RotacaoPonto;
                    estagio.PorcentagemCorte = (sbyte) sfi.CorteArrancada.PorcentagemCorte;
                    estagio.Enriquecimento = 0;
                }
                // Forces stage RPMs to rise strictly. A stage that is not above the previous one
                // is reset to 900, and the next stage is then compared against that 900. For
                // example, [3000, 2500, 4000] becomes [3000, 900, 4000].
                var maiorRpm = sfi.ControleRotacao.Estagios[0].Rpm;
                for (int i = 1; i < sfi.ControleRotacao.Estagios.Count; i++)
                {
                    var estagio = sfi.ControleRotacao.Estagios[i];
                    if (estagio.Rpm <= maiorRpm)
                    {
                        estagio.Rpm = 900;
                    }

                    maiorRpm = estagio.Rpm;
                }

                // Fixed defaults for settings that only exist from this version on.
                sfi.ControleMarchaLenta.RpmArCondicionado = 300;

                sfi.BorboletaMarchaLenta.TemperaturaMotorFrio = 20;
                sfi.BorboletaMarchaLenta.TemperaturaMotorQuente = 80;
            }

            // This gate uses <= on the old version and > on the new one. A map saved exactly at
            // 6.0.0-beta.32 is still migrated, but moving exactly to beta.32 does not trigger it.
            if (sfi.VersaoModulo <= (SemVersion)"6.0.0-beta.32" && novaVersao > (SemVersion)"6.0.0-beta.32")
            {
                sfi.CorteArrancada.PorcentagemCorteTwoStep = 100;

                // The second-generation quick-injection block is filled from the old
                // InjecaoRapida. The old total pulse becomes the new maximum pulse.
                sfi.InjecaoRapidaV2.VariacaoCargaRapida = sfi.InjecaoRapida.VariacaoCargaRapida;
                sfi.InjecaoRapidaV2.PulsoMaximo = sfi.InjecaoRapida.PulsoTotal;

                // The cold profile scales the old pulses by the MotorFrio percentage. For example,
                // PulsoMaximo 10 with MotorFrio 20 gives 10 × 1.20 = 12.
                sfi.InjecaoRapidaV2.Frio.PulsoInicial = sfi.InjecaoRapida.PulsoMaximo * (1M + sfi.InjecaoRapida.MotorFrio / 100.0M);
                sfi.InjecaoRapidaV2.Frio.PulsoIntermediario = sfi.InjecaoRapida.PulsoIntermediario * (1M + sfi.InjecaoRapida.MotorFrio / 100.0M);
                sfi.InjecaoRapidaV2.Frio.RotacaoIntermediaria = sfi.InjecaoRapida.RotacaoIntermediaria;
                sfi.InjecaoRapidaV2.Frio.RotacaoMaxima = sfi.InjecaoRapida.RPM;
                sfi.InjecaoRapidaV2.Frio.TempoInjecaoRapida = sfi.InjecaoRapida.TempoInjecaoRapida;
                // The cold profile's temperature is the value GetTemperature returns for 20 under
                // the current settings, not a field of the old map.
                sfi.InjecaoRapidaV2.Frio.Temperatura = InjecaoCompletaSettings.Default.GetTemperature<Decimal>(20);
                // The old cold-engine delay is stored in the cold profile's AtrasoMotorQuente
                // field, which is the same field the hot profile uses for its own delay.
                sfi.InjecaoRapidaV2.Frio.AtrasoMotorQuente = (Decimal) sfi.InjecaoRapida.AtrasoMotorFrio;

                // The hot profile takes the old pulses unscaled and uses the old MotorQuente value
                // as its temperature.
                sfi.InjecaoRapidaV2.Quente.PulsoInicial = sfi.InjecaoRapida.PulsoMaximo;
                sfi.InjecaoRapidaV2.Quente.PulsoIntermediario = sfi.InjecaoRapida.PulsoIntermediario;
                sfi.InjecaoRapidaV2.Quente.RotacaoIntermediaria = sfi.InjecaoRapida.RotacaoIntermediaria;
                sfi.InjecaoRapidaV2.Quente.RotacaoMaxima = sfi.InjecaoRapida.RPM;
                sfi.InjecaoRapidaV2.Quente.TempoInjecaoRapida = sfi.InjecaoRapida.TempoInjecaoRapida;
                sfi.InjecaoRapidaV2.Quente.Temperatura = sfi.InjecaoRapida.MotorQuente;
                sfi.InjecaoRapidaV2.Quente.AtrasoMotorQuente = (Decimal) sfi.InjecaoRapida.AtrasoMotorQuente;


                // Fixed gains for the throttle controller, which replace whatever the map held.
                sfi.BorboletaConfiguracoesGerais.Kp = 15;
                sfi.BorboletaConfiguracoesGerais.Ki = 0.05M;
                sfi.BorboletaConfiguracoesGerais.Kd = 12;


                // Both target values come from default constants on the model classes.
                sfi.CorteArrancada.SondaAlvo = Model.CorteArrancada.DefaultSondaAlvo;
                sfi.CorteAquecimento.SondaAlvo = Model.CorteAquecimento.DefaultSondaAlvo;


                // Walks the battery-correction table row by row and cell by cell and caps each
                // time at 1.27. Lower values are left as they are.
                foreach (var rpmOrBateria in sfi.CorrecaoInjecaoBateria.AsGenericEnumerable())
                {
                    foreach (var bateria in rpmOrBateria.AsGenericEnumerable())
                    {
                        if (bateria.Data.Tempo > 1.27M)
                        {
                            bateria.Data.Tempo = 1.27M;
                        }
                    }
                }
            }

            // Runs on every call, including downgrades. Any enabled channel whose MinVersion is
            // above the target version is switched off. Disabled channels are never switched on
            // here.
            foreach (var frequenciaCanal in sfi.FrequenciaCanais)
            {
                if (frequenciaCanal.IsEnabled && novaVersao < frequenciaCanal.MinVersion)
                {
                    frequenciaCanal.IsEnabled = false;
                }
            }

            // Defaults for the timed output's new activation criteria: no trigger by load
            // reduction, the model's default MAP target, a time target of 3 and a TPS target of 0.
            if (sfi.VersaoModulo < (SemVersion)"6.1.0-beta.5" && novaVersao >= (SemVersion)"6.1.0-beta.5")
            {
                sfi.SaidaTemporizada.AcionarComReducaoDaCarga = false;
                sfi.SaidaTemporizada.AlvoMap = Model.SaidaTemporizada.DefaultAlvoMap;
                sfi.SaidaTemporizada.AlvoTempo = 3;
                sfi.SaidaTemporizada.AlvoTps = 0;
            }
            
            // The same default set for the EBC parachute activation, plus a duration of 5.
            if (sfi.VersaoModulo < (SemVersion)"6.1.2-alpha.1" && novaVersao >= (SemVersion)"6.1.2-alpha.1")
            {
                sfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga = false;
                sfi.Ebc.AcionamentoParaquedas.AlvoMap = Model.EBC.AcionamentoParaquedas.DefaultAlvoMap;
                sfi.Ebc.AcionamentoParaquedas.AlvoTempo = 3;
                sfi.Ebc.AcionamentoParaquedas.AlvoTps = 0;
                sfi.Ebc.AcionamentoParaquedas.Duracao = 5;
            }

            // Delay defaults for the CheckControl protections. All are zero except the three
            // oil-pressure delays.
            if (sfi.VersaoModulo < (SemVersion)"6.1.0-beta.5" && novaVersao >= (SemVersion)"6.1.0-beta.5")
            {
                sfi.CheckControl.DelayExcessoPressao = 0;
                sfi.CheckControl.DelayExcessoTemperaturaMotor = 0;
                sfi.CheckControl.DelayPressaoMinimaCombustivel = 0;
                sfi.CheckControl.DelayPressaoMinimaOleo = 0.5M;
                sfi.CheckControl.DelayPressaoMinimaOleoPartida = 5;
                sfi.CheckControl.DelayPressaoMinimaOleoSRpm = 0.1M;
            }

            // Numbers the booster stages for EGS in order, stopping at 5. Because of the
            // post-increment, prox yields 1, 2, 3, 4 and then 5 for every later stage. Seven
            // stages therefore get 1, 2, 3, 4, 5, 5, 5.
            if (sfi.VersaoModulo < (SemVersion)"6.1.0-beta.7" && novaVersao >= (SemVersion)"6.1.0-beta.7")
            {
                int prox = 1;
                foreach (var estagio in sfi.Ebc.ControleBooster.Estagios)
                {
                    estagio.EstagioEgs = prox >= 5 ? prox : prox++;
                }
            }

            // Reseeds the two-step ignition map as a 5×5 grid: RPM breakpoints from rot, load
            // pressures from pre and timing from matrizPonto. The arrays have five entries each,
            // so a map with more than five rows or columns would make the indexing throw.
            if (sfi.VersaoModulo < (SemVersion)"6.2.0-beta.1.alpha.1" && novaVersao >= (SemVersion)"6.2.0-beta.1.alpha.1")
            {

                var rot = new ushort[] {1000,1500,2000,2500,3000};
                var pre = new decimal[] {-0.7M,-0.5M,-0.3M,-0.1M, 0 };
                var matrizPonto = new decimal[,]
                {
                    { -21, -20, -19, -18, -17 },
                    { -20, -19, -18, -17, -16 },
                    { -19, -18, -17, -16, -15 },
                    { -18, -17, -16, -15, -14 },
                    { -17, -16, -15, -14, -13 },
                };
                // x counts rows of the map and y counts cells within the current row. y is reset
                // at the start of every row.
                var x = 0;
                var y = 0;
                // ToList takes a snapshot of the rows before they are modified.
                foreach (var linhaMapa in
                    sfi.MapaPonto2Step.AsGenericEnumerable().ToList())
                {
                    linhaMapa.Linha.Rotacoes = rot[x];
                    y = 0;
                    foreach (var item in linhaMapa.AsGenericEnumerable())
                    {
                        // Load pressures are written only while walking the first row. Later rows
                        // keep whatever pressures they already hold.
                        if (x == 0)
                        {
                            item.Carga.Pressao = pre[y];
                        }
                        // GetValue returns object, so the result is unboxed to decimal. For
                        // example, row x = 2 (2000 RPM) and column y = 1 gets matrizPonto[2,1] =
                        // -18.
                        item.Data.Ponto = (decimal)matrizPonto.GetValue(x,y);
                        y++;
                    }
                    
                    x++;
                }
                // Advanced launch-cut mode is turned off together with the map reseed.
                sfi.CorteArrancada.ModoAvancado = false;
            }

            if (sfi.VersaoModulo < (SemVersion)"6.2.0-beta.10" && novaVersao >= (SemVersion)"6.2.0-beta.10")
            {
                // Burnout-triggered datalogger start is off by default for this version.
                sfi.DataloggerConfig.IniciarDataLoggerBurnout = false;
            }

            // This step is gated on 6.0.0-alfa like the first block, but is checked here, after
            // the later steps. It only changes panels set to Aim, switching them to DashPro.
            if (sfi.VersaoModulo < (SemVersion)"6.0.0-alfa" && novaVersao >= (SemVersion)"6.0.0-alfa" && sfi.ConfiguracoesCan.TipoPainelCan == TipoPainelCan.Aim)
            {
                sfi.ConfiguracoesCan.TipoPainelCan = TipoPainelCan.DashPro;
            }

            if (sfi.VersaoModulo < (SemVersion)"7.0.1-alpha" && novaVersao >= (SemVersion)"7.0.1-alpha")
            {
                // The ep and fn tables give eleven points each, with Valor1 running from 0 up to
                // about 4.8. Valor2 of every point comes from
                // InjecaoCompletaSettings.Default.GetTemperature, so both tables depend on the
                // current settings.
                var ep = new ConvertionTable
                {
                    new ConvertionTableItem
                    {
                        Valor1 = 0M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(180)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 0.35M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(130)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 0.78M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(100)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.07M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(90)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.38M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(80)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.78M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(70)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 2.31M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(60)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 3.27M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(40)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 3.88M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(20)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 4.56M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(0)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 4.79M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(-20)
                    }
                };
                // The second reference table has the same temperature column as ep but different
                // Valor1 points.
                var fn = new ConvertionTable
                {
                    new ConvertionTableItem
                    {
                        Valor1 = 0M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(180)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 0.36M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(130)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 0.75M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(100)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 0.96M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(90)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.24M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(80)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.58M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(70)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 1.99M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(60)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 2.95M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(40)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 3.88M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(20)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 4.51M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(0)
                    },
                    new ConvertionTableItem
                    {
                        Valor1 = 4.80M,
                        Valor2 = InjecaoCompletaSettings.Default.GetTemperature(-20)
                    }
                };
                // Each stored temperature-sensor table that equals one of the reference tables, as
                // judged by ConvertionTables.Equals, has its values replaced. Tables that match
                // neither are left untouched.
                foreach (var convertionTable in sfi.TabelasSensoresTemperatura)
                {
                    // A match with ep takes the values of ConvertionTables.Fiat.
                    if (ConvertionTables.Equals(convertionTable, ep))
                    {
                        convertionTable.CopyValuesFrom(ConvertionTables.Fiat);
                    }

                    // This check runs after the possible copy above, so it compares the table as
                    // already rewritten by the ep branch.
                    if (ConvertionTables.Equals(convertionTable, fn))
                    {
                        convertionTable.CopyValuesFrom(ConvertionTables.GM);
                    }
                }
            }

            // Speed control is set to activate only after two-step.
            if (sfi.VersaoModulo < (SemVersion)"7.2.0-alpha" && novaVersao >= (SemVersion)"7.2.0-alpha")
            {
                sfi.ControleVelocidade.Ativacao = ControleVelocidadeAtivacao.SomenteAposTwoStep;
            }


            // Only input functions whose Choice is a pressure signal, according to
            // SinalPressaoAttribute, are converted. Each one gets a pressure option and a rescaled
            // calibration based on its maximum pressure.
            if (sfi.VersaoModulo < (SemVersion)"7.2.0-beta.4.alpha" && novaVersao >= (SemVersion)"7.2.0-beta.4.alpha")
            {
                foreach (var i in sfi.FuncoesEntrada.Where(n => SinalPressaoAttribute.IsSinalPressao(n.Choice)))
                {
                    // C# has no octal literals, so 000010 is the number ten. Both 13 and 14 map to
                    // the Spi14 option.
                    switch(i.PressaoMaxima)
                    {
                        case 000010:
                            i.PressaoMaximaOption = PressaoOption.Spi10;
                            // A threshold of 103 keeps the result non-negative, since 2000 × 103 =
                            // 206000 is below 207750. For example, Calibracao 1000 gives (2000000
                            // − 207750) × 1000 / 1566000 = 1144 in integer arithmetic.
                            if (i.Calibracao > 103)
                                i.Calibracao =(short)(((2000 * i.Calibracao) - 207750) * 1000 / 1566000);
                            else
                                i.Calibracao = 0;
                            break;
                        case 000013:
                        case 000014:
                            // Spi14 uses different constants and a factor of 1300. The threshold
                            // is 248 because 2000 × 248 = 496000 is below 497460.
                            i.PressaoMaximaOption = PressaoOption.Spi14;
                            if (i.Calibracao > 248)
                                i.Calibracao =(short)(((2000 * i.Calibracao) - 497460) * 1300 / 1276290);
                            else
                                i.Calibracao = 0;
                            break;
                        // This is the same formula as the Spi10 case, but with the factor 1700 in
                        // place of 1000.
                        case 000017:
                            i.PressaoMaximaOption = PressaoOption.Spi17;
                            if (i.Calibracao > 103)
                                i.Calibracao =(short)(((2000 * i.Calibracao) - 207750) * 1700 / 1566000);
                            else
                                i.Calibracao = 0;
                            break;
                        // Any other maximum pressure gets a linear conversion from 0.5 to 4.5 onto
                        // the range 0 to PressaoMaxima. The calibration uses the Spi10 formula
                        // with the factor PressaoMaxima × 100, which equals 1000 for 10 and 1700
                        // for 17.
                        default:
                            i.ConvPressaoTensao1 = 00.5M;
                            i.ConvPressaoTensao2 = 04.5M;
                            i.ConvPressaoPressao1 = 00.0M;
                            i.ConvPressaoPressao2 = i.PressaoMaxima;
                            if (i.Calibracao > 103)
                                i.Calibracao = (short)(((2000 * i.Calibracao) - 207750) * i.PressaoMaxima * 100 / 1566000);
                            else
                                i.Calibracao = 0;
                            break;
                    }
                }
            }

            // From 7.5.0-alpha, the wideband model is set to WB42 whatever it held before.
            if (sfi.VersaoModulo < (SemVersion)"7.5.0-alpha" && novaVersao >= (SemVersion)"7.5.0-alpha")
            {
                sfi.MapaSondaMAP.SensorSonda.ModeloWB = ModeloWBOption.WB42;                
            }

            // Runs only on a change from module Fim to Fim2, regardless of version. Each output or
            // input whose Choice is one of the listed functions is released to SemFuncao, and the
            // settings tied to those functions are reset to off or zero.
            if (sfi.Modulo == BikeECU.Fim && novoModulo == BikeECU.Fim2)
            {
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.Ignicao).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                // Ignition is forced to distributor with 4 cylinders. Any output already set to
                // the ignition function was released just above.
                sfi.ConfiguracoesIgnicao.TipoIgnicao = TipoIgnicao.Distribuidor;
                sfi.ConfiguracoesIgnicao.NumeroCilindros = 4;

                // Outputs for injectors 5 to 8 and for supplementary injectors 1 to 8 are
                // released.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetor5).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetor6).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetor7).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetor8).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar1).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar2).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar3).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar4).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar5).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar6).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar7).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaInjetorSuplementar8).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                // Outputs for variable command, including both PWM variants, are released.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.ComandoVariavel).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.ComandoVariavelPwm1).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.ComandoVariavelPwm2).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                // Booster outputs and inputs are released, and then both booster configurations
                // are switched off with their first stage pressure set to zero.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.Booster).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.BoosterSolenoideMais).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.BoosterSolenoideMenos).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.Booster).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.BoostMais).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.PressaoEbc).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.Ebc.ControleBooster.Configuracao = TipoConfiguracaoBooster.Desligado;
                sfi.Ebc.ControleBooster.Estagios[0].PressaoInicial = 0;

                sfi.Booster.Modo = ModoBooster.Desativado;
                sfi.Booster.Estagios[0].Pressao = 0;

                // The nitro output and input are released, and the nitro timing delay and
                // enrichment are zeroed.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.NitroPwm).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.Nitro).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.Nitro.AtrasoPonto = 0;
                sfi.Nitro.Enriquecimento = 0;

                // The MAP-activated output is released and its MAP value is cleared.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.AcionamentoMap).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.AcionamentoMAP.ValorMAP = 0;
                
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.SaidaTemporizada).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                
                // All four stepper-motor outputs are released, and idle control falls back to
                // SolenoideLenta mode.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.MotorPassoA1).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.MotorPassoA2).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.MotorPassoB1).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.MotorPassoB2).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                
                sfi.ControleMarchaLenta.MotorPassoModoFuncionamento = ModoFuncionamentoMotorPasso.SolenoideLenta;

                // Electronic throttle outputs are released, and the throttle is put into stepper
                // mode.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.BorboletaM1).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.BorboletaM2).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);
                
                sfi.BorboletaConfiguracoesGerais.ModoFuncionamento = BorboletaModoFuncionamento.Passo;

                // Ignition-cut, gear-shift and EGS functions are released, and the EGS cut
                // percentage is zeroed.
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.CorteIgnicao).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.TrocaMarcha).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.BotaoTrocaMarcha).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);
                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.TensaoEgs).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.BorboletaConfiguracoesGerais.ModoFuncionamento = BorboletaModoFuncionamento.Passo;
                sfi.Egs.Geral.EgsPorcentagemCorte = 0;

                // The alignment button, transbrake and brake-pressure and brake-booster functions
                // are released.
                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.BotaoAlinhamento).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);

                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.TransBrake).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                sfi.FuncoesEntrada.Where(n => n.Choice == FuncaoEntradaOption.PressaoFreio).
                    ForEach(n => n.Choice = FuncaoEntradaOption.SemFuncao);
                sfi.FuncoesSaida.Where(n => n.Choice == FuncaoSaidaOption.BoosterFreio).
                    ForEach(n => n.Choice = FuncaoSaidaOption.SemFuncao);

                // Traction, RPM and speed control are reduced to a single neutral first stage. The
                // RPM control starts at 1000, with the first stage at 900.
                sfi.ControleTracaoPonto.Modo = ModoControleTracaoPonto.Tempo;
                sfi.ControleTracaoPonto.CorrecaoInjecao = 0;
                sfi.ControleTracaoPonto.Estagios[0].Tempo = 0;

                sfi.ControleRotacao.RpmInicial = 1000;
                sfi.ControleRotacao.Estagios[0].Rpm = 900;

                sfi.ControleVelocidade.Modo = ControleVelocidadeModo.Tempo;
                sfi.ControleVelocidade.Estagios[0].Velocidade = 0;
                
                // Mirrors the first four injection-sequence rows in pairs (0↔2 and 1↔3), column by
                // column, for the first four columns. Because row 2 is processed after row 0 has
                // already copied into it, both rows end up holding the union of their cells. For
                // example, row 0 with column 1 and row 2 with column 3 both end with columns 1 and
                // 3 set. The sequence needs at least 4 rows and 4 columns, or ElementAt throws.
                for (int i = 0; i < 4; i++)
                {
                    var sequencia = sfi.ConfiguracoesInjecao.SequenciaInjecao.AsGenericEnumerable().ElementAt(i);
                    for (int j = 0; j < 4; j++)
                    {
                        var celula = sequencia.AsGenericEnumerable().ElementAt(j);
                        if (celula.Data.Value)
                        {
                            var proximo = i < 2 ? i + 2 : i - 2;
                            sfi.ConfiguracoesInjecao.SequenciaInjecao.AsGenericEnumerable().ElementAt(proximo).AsGenericEnumerable().ElementAt(j).Data.Value = true;
                        }
                    }
                }

                // Clears every sequence cell outside the first four rows and first four columns,
                // so only the 4×4 block can stay set.
                var linha = 0;
                var coluna = 0;
                foreach (var sequencia in sfi.ConfiguracoesInjecao.SequenciaInjecao.AsGenericEnumerable())
                {
                    foreach (var item in sequencia.AsGenericEnumerable())
                    {
                        if (linha >= 4 || coluna >= 4)
                        {
                            item.Data.Value = false;
                        }

                        coluna++;
                    }

                    coluna = 0;
                    linha++;
                }
            }
            
            // The version and module are written last so that every gate above saw the starting
            // values.
            sfi.VersaoModulo = novaVersao;
            sfi.Modulo = novoModulo;
        }
    }
}
