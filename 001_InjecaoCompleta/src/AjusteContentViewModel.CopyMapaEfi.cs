/*
 * Overwrites the view model's current map configuration, MapaSFI, with the values of another SFI
 * object. It works section by section and assigns into the existing destination objects instead of
 * replacing them. While it runs, _isCopyingMapaEfi is true and max/min verification on all maps is
 * off. Each axis scale also has its own value check switched off, but only while that axis's
 * values are written. Grid maps go through CopyMapa, mostly together with the view model that
 * displays them; fixed-size lists are copied index by index, and a few variable lists are trimmed
 * or grown to the source length. Afterwards verification is restored, the flag is cleared, and the
 * injection-mode and output-function handlers run on the result.
 */
using CollectionExtensions;
using ALMETO.Core;
using ALMETO.Infrastructure;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using Almeto.Mvvm;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Semver;
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Window = System.Windows.Window;


namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel : NotificationObject
    {
        /// <summary>
        /// Copies sfi into MapaSFI; sfi and every section it reads must be non-null. Most loops are
        /// bounded by the destination's count, so the source must have at least as many entries
        /// there. The SelecaoMapaInjecao and CorrecaoIndividualSonda loops are bounded by the
        /// source's count, so those need the reverse. An index past either end throws. No
        /// try/finally surrounds the body, so an exception leaves _isCopyingMapaEfi true, the
        /// checks disabled and the copy partly applied.
        /// </summary>
        private void CopyMapaEfi(SFI sfi)
        {
            // Set before any write and cleared only near the end. Every assignment below happens
            // while the flag is true, and OnModoInjecaoChanged at the end runs with it false.
            _isCopyingMapaEfi = true;

            // Paired with EnableMaxAndMinVerificationOnAllMaps near the end. All cell and axis
            // writes in between run with max/min verification off, so values are not checked
            // against limits while the copy is still partial.
            DisableMaxAndMinVerificationOnAllMaps();

            // Module identity and version are copied before any map data.
            MapaSFI.Modulo = sfi.Modulo;
            MapaSFI.VersaoModulo = sfi.VersaoModulo;

            // Only the inner Value of each start-pulse field is assigned; the destination field
            // objects themselves stay in place.
            MapaSFI.PrimeiroPulsoPartida.Value = sfi.PrimeiroPulsoPartida.Value;
            MapaSFI.PrimeiroPulsoPartidaQuente.Value = sfi.PrimeiroPulsoPartidaQuente.Value;

            // RPM axis of the RPM injection correction map. The source's first row is walked cell
            // by cell, and each cell's Carga.Rotacoes is written to the destination cell at the
            // same position, with idx pairing them. For a first row of 16 cells, idx runs 0 to 15,
            // and the destination's first row needs at least 16 cells or ElementAt throws. First
            // throws on a map with no rows.
            var idx = 0;
            // The RPM scale's own value check is off only while its values are rewritten, and is
            // turned back on right after the loop.
            _escalaRpm.DisableValueCheck();
            foreach (var item in sfi.CorrecaoInjecaoRPM.AsGenericEnumerable().First().AsGenericEnumerable().AsEnumerable())
            {
                // ElementAt walks the destination's first row from its start on every pass. The
                // axis is set here, before CopyMapa copies this map's cells further down.
                MapaSFI.CorrecaoInjecaoRPM.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Rotacoes = item.Carga.Rotacoes;
                idx++;
            }
            _escalaRpm.EnableValueCheck();

            // Same pattern for the TPS injection correction map: the first row's cells carry the
            // Carga.Porcentagem axis values, with _escalaTps checks off meanwhile.
            idx = 0;
            _escalaTps.DisableValueCheck();
            foreach (var item in sfi.CorrecaoInjecaoTPS.AsGenericEnumerable().First().AsGenericEnumerable().AsEnumerable())
            {
                MapaSFI.CorrecaoInjecaoTPS.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Porcentagem = item.Carga.Porcentagem;
                idx++;
            }
            _escalaTps.EnableValueCheck();

            // Same pattern for the MAP injection correction map's pressure axis, Carga.Pressao,
            // under _escalaMap.
            idx = 0;
            _escalaMap.DisableValueCheck();
            foreach (var item in sfi.CorrecaoInjecaoMAP.AsGenericEnumerable().First().AsGenericEnumerable().AsEnumerable())
            {
                MapaSFI.CorrecaoInjecaoMAP.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Pressao = item.Carga.Pressao;
                idx++;
            }
            _escalaMap.EnableValueCheck();

            // Same pattern for the engine-temperature injection map's temperature axis,
            // Carga.Graus, under _escalaTemperatura.
            idx = 0;
            _escalaTemperatura.DisableValueCheck();
            foreach (var item in sfi.MapaInjecaoTemperaturaMotor.AsGenericEnumerable().First().AsGenericEnumerable().AsEnumerable())
            {
                MapaSFI.MapaInjecaoTemperaturaMotor.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Graus = item.Carga.Graus;
                idx++;
            }
            _escalaTemperatura.EnableValueCheck();

            // Injection settings are copied property by property into the existing
            // ConfiguracoesInjecao object.
            MapaSFI.ConfiguracoesInjecao.CargaCorrecaoSonda = sfi.ConfiguracoesInjecao.CargaCorrecaoSonda;
            MapaSFI.ConfiguracoesInjecao.DeadTimeInjetores = sfi.ConfiguracoesInjecao.DeadTimeInjetores;
            MapaSFI.ConfiguracoesInjecao.ModoInjecao = sfi.ConfiguracoesInjecao.ModoInjecao;
            MapaSFI.ConfiguracoesInjecao.PressaoMaximaTurbo = sfi.ConfiguracoesInjecao.PressaoMaximaTurbo;
            MapaSFI.ConfiguracoesInjecao.RotacaoMaxima = sfi.ConfiguracoesInjecao.RotacaoMaxima;
            MapaSFI.ConfiguracoesInjecao.SaidaBanca5 = sfi.ConfiguracoesInjecao.SaidaBanca5;
            MapaSFI.ConfiguracoesInjecao.TipoInjecaoMotor = sfi.ConfiguracoesInjecao.TipoInjecaoMotor;
            MapaSFI.ConfiguracoesInjecao.TipoInjecaoRapida = sfi.ConfiguracoesInjecao.TipoInjecaoRapida;
            MapaSFI.ConfiguracoesInjecao.TipoMapaInjecao = sfi.ConfiguracoesInjecao.TipoMapaInjecao;
            MapaSFI.ConfiguracoesInjecao.TipoMarchaLenta = sfi.ConfiguracoesInjecao.TipoMarchaLenta;
            MapaSFI.ConfiguracoesInjecao.RotacaoSemiSequencial = sfi.ConfiguracoesInjecao.RotacaoSemiSequencial;
            MapaSFI.ConfiguracoesInjecao.SincronismoInjecao = sfi.ConfiguracoesInjecao.SincronismoInjecao;
            // Supplementary map selection is a wrapped field, so only its Value is copied.
            MapaSFI.ConfiguracoesInjecao.SelecaoMapaSuplementar.Value = sfi.ConfiguracoesInjecao.SelecaoMapaSuplementar.Value;

            // Unlike most loops here, this one is bounded by the source's count, so the
            // destination list must be at least as long. Only each entry's Value is assigned.
            for (idx = 0; idx < sfi.ConfiguracoesInjecao.SelecaoMapaInjecao.Count; idx++)
            {
                MapaSFI.ConfiguracoesInjecao.SelecaoMapaInjecao[idx].Value = sfi.ConfiguracoesInjecao.SelecaoMapaInjecao[idx].Value;
            }

            // Ignition settings are copied property by property into the existing
            // ConfiguracoesIgnicao object.
            MapaSFI.ConfiguracoesIgnicao.AjusteDistribuidor = sfi.ConfiguracoesIgnicao.AjusteDistribuidor;
            MapaSFI.ConfiguracoesIgnicao.AlinhamentoPrimeiroDente = sfi.ConfiguracoesIgnicao.AlinhamentoPrimeiroDente;
            MapaSFI.ConfiguracoesIgnicao.AlinhamentoRoda = sfi.ConfiguracoesIgnicao.AlinhamentoRoda;
            MapaSFI.ConfiguracoesIgnicao.BordaFaseComando = sfi.ConfiguracoesIgnicao.BordaFaseComando;
            MapaSFI.ConfiguracoesIgnicao.DwellFinal = sfi.ConfiguracoesIgnicao.DwellFinal;
            MapaSFI.ConfiguracoesIgnicao.DwellInicial = sfi.ConfiguracoesIgnicao.DwellInicial;
            MapaSFI.ConfiguracoesIgnicao.FaseComando = sfi.ConfiguracoesIgnicao.FaseComando;
            MapaSFI.ConfiguracoesIgnicao.JanelaDistribuidor = sfi.ConfiguracoesIgnicao.JanelaDistribuidor;
            MapaSFI.ConfiguracoesIgnicao.NumeroCilindros = sfi.ConfiguracoesIgnicao.NumeroCilindros;
            MapaSFI.ConfiguracoesIgnicao.NumeroDentesFonica = sfi.ConfiguracoesIgnicao.NumeroDentesFonica;
            MapaSFI.ConfiguracoesIgnicao.NumeroFalhasFonica = sfi.ConfiguracoesIgnicao.NumeroFalhasFonica;
            MapaSFI.ConfiguracoesIgnicao.SensorRodaFonica = sfi.ConfiguracoesIgnicao.SensorRodaFonica;
            MapaSFI.ConfiguracoesIgnicao.SinalIgnicao = sfi.ConfiguracoesIgnicao.SinalIgnicao;
            MapaSFI.ConfiguracoesIgnicao.SincronismoFase = sfi.ConfiguracoesIgnicao.SincronismoFase;
            MapaSFI.ConfiguracoesIgnicao.TipoIgnicao = sfi.ConfiguracoesIgnicao.TipoIgnicao;
            MapaSFI.ConfiguracoesIgnicao.TipoMapaIgnicao = sfi.ConfiguracoesIgnicao.TipoMapaIgnicao;
            MapaSFI.ConfiguracoesIgnicao.TipoSaidaIgnicao = sfi.ConfiguracoesIgnicao.TipoSaidaIgnicao;
            MapaSFI.ConfiguracoesIgnicao.TensaoRefRpm = sfi.ConfiguracoesIgnicao.TensaoRefRpm;
            MapaSFI.ConfiguracoesIgnicao.TensaoRefRpmAlta = sfi.ConfiguracoesIgnicao.TensaoRefRpmAlta;
            MapaSFI.ConfiguracoesIgnicao.TensaoRefFase = sfi.ConfiguracoesIgnicao.TensaoRefFase;
            MapaSFI.ConfiguracoesIgnicao.TipoMotor = sfi.ConfiguracoesIgnicao.TipoMotor;
            MapaSFI.ConfiguracoesIgnicao.BordaSensorRotacao = sfi.ConfiguracoesIgnicao.BordaSensorRotacao;
            MapaSFI.ConfiguracoesIgnicao.SensibilidadeSensorRotacao = sfi.ConfiguracoesIgnicao.SensibilidadeSensorRotacao;
            MapaSFI.ConfiguracoesIgnicao.FiltroRpmBaixo = sfi.ConfiguracoesIgnicao.FiltroRpmBaixo;
            MapaSFI.ConfiguracoesIgnicao.FiltroRpmAlto = sfi.ConfiguracoesIgnicao.FiltroRpmAlto;
            // This CopyMapa overload takes a per-cell action. For the three boolean sequence grids
            // it copies each cell's Value from the source cell s to the destination cell d.
            CopyMapa<BooleanField, Bico, Sequencia>(sfi.ConfiguracoesInjecao.SequenciaInjecao, MapaSFI.ConfiguracoesInjecao.SequenciaInjecao, (s, d) => d.Value = s.Value);
            CopyMapa<BooleanField, Bico, Sequencia>(sfi.ConfiguracoesInjecao.SequenciaInjecaoSuplementar, MapaSFI.ConfiguracoesInjecao.SequenciaInjecaoSuplementar, (s, d) => d.Value = s.Value);
            CopyMapa<BooleanField, Bobina, Sequencia>(sfi.ConfiguracoesIgnicao.SequenciaIgnicao, MapaSFI.ConfiguracoesIgnicao.SequenciaIgnicao, (s, d) => d.Value = s.Value);
            // This overload also receives the map's view model, obtained by casting the view's
            // Content to the exact OperableMapaViewModel type. A Content of any other type makes
            // the cast throw InvalidCastException.
            CopyMapa<OperablePontoIgnicao, TPS, RPM>(sfi.MapaPontoTPS, MapaSFI.MapaPontoTPS, (OperableMapaViewModel<OperablePontoIgnicao, TPS, RPM>)MapaPontoTPS.Content);
            CopyMapa<OperablePontoIgnicao, MAP, RPM>(sfi.MapaPontoMAP, MapaSFI.MapaPontoMAP, (OperableMapaViewModel<OperablePontoIgnicao, MAP, RPM>)MapaPontoMAP.Content);
            CopyMapa<OperablePontoIgnicao, TPS, RPM>(sfi.CorrecaoPontoTPS, MapaSFI.CorrecaoPontoTPS, (OperableMapaViewModel<OperablePontoIgnicao, TPS, RPM>)CorrecaoPontoTPS.Content);
            CopyMapa<OperablePontoIgnicao, MAP, RPM>(sfi.CorrecaoPontoMAP, MapaSFI.CorrecaoPontoMAP, (OperableMapaViewModel<OperablePontoIgnicao, MAP, RPM>)CorrecaoPontoMAP.Content);
            CopyMapa<OperablePontoIgnicao, Temperatura, RPM>(sfi.MapaPontoTemperaturaMotor, MapaSFI.MapaPontoTemperaturaMotor, (OperableMapaViewModel<OperablePontoIgnicao, Temperatura, RPM>)MapaPontoTemperaturaMotor.Content);
            CopyMapa<OperablePontoIgnicao, Temperatura, RPM>(sfi.MapaPontoTemperaturaAr, MapaSFI.MapaPontoTemperaturaAr, (OperableMapaViewModel<OperablePontoIgnicao, Temperatura, RPM>)MapaPontoTemperaturaAr.Content);
            // The idle ignition map uses RPM for both of its generic axis types.
            CopyMapa<OperablePontoIgnicao, RPM, RPM>(sfi.MapaPontoLenta, MapaSFI.MapaPontoLenta, (OperableMapaViewModel<OperablePontoIgnicao, RPM, RPM>)MapaPontoLenta.Content);
            CopyMapa<OperablePontoIgnicao, Temperatura, RPM>(sfi.MapaPontoPartidaTemperatura, MapaSFI.MapaPontoPartidaTemperatura, (OperableMapaViewModel<OperablePontoIgnicao, Temperatura, RPM>)MapaPontoPartidaTemperatura.Content);
            // The overall ignition quick adjust is a single value.
            MapaSFI.AjusteRapidoIgnicaoTotal.Ponto = sfi.AjusteRapidoIgnicaoTotal.Ponto;
            // Per-cylinder ignition quick adjust, bounded by the destination count. Each map is
            // paired with the view at the same index in AjusteRapidoIgnicaoCilindro.Content.Mapas,
            // so both lists must line up by cylinder.
            for (idx = 0; idx < MapaSFI.AjusteRapidoIgnicaoCilindro.Count; idx++)
            {
                CopyMapa<OperablePontoIgnicao, RPM, RPM>(sfi.AjusteRapidoIgnicaoCilindro[idx], MapaSFI.AjusteRapidoIgnicaoCilindro[idx], AjusteRapidoIgnicaoCilindro.Content.Mapas[idx].Mapa);
            }
            // The two probe maps are copied with no view model argument.
            CopyMapa<OperableSonda, TPS, RPM>(sfi.MapaSondaTPS, MapaSFI.MapaSondaTPS);
            CopyMapa<OperableSonda, MAP, RPM>(sfi.MapaSondaMAP, MapaSFI.MapaSondaMAP);
            // Besides its grid, the MAP probe map holds correction limits and the probe sensor
            // settings, copied here one by one.
            MapaSFI.MapaSondaMAP.CorrecaoMaxima.Valor = sfi.MapaSondaMAP.CorrecaoMaxima.Valor;
            MapaSFI.MapaSondaMAP.CorrecaoMaximaRetira.Valor = sfi.MapaSondaMAP.CorrecaoMaximaRetira.Valor;
            MapaSFI.MapaSondaMAP.SensorSonda.Choice = sfi.MapaSondaMAP.SensorSonda.Choice;
            MapaSFI.MapaSondaMAP.SensorSonda.AtivarCorrecao = sfi.MapaSondaMAP.SensorSonda.AtivarCorrecao;
            MapaSFI.MapaSondaMAP.SensorSonda.ModeloWB = sfi.MapaSondaMAP.SensorSonda.ModeloWB;
            MapaSFI.MapaSondaMAP.SensorSonda.SondaAlvoLimiteTemperatura = sfi.MapaSondaMAP.SensorSonda.SondaAlvoLimiteTemperatura;
            MapaSFI.MapaSondaMAP.SensorSonda.SondaAlvoLimite = sfi.MapaSondaMAP.SensorSonda.SondaAlvoLimite;

            // Bounded by the source array's Length, so the destination collection must have at
            // least as many entries. Each entry gets its injector output and its individual
            // correction.
            for (int i = 0; i < sfi.CorrecaoIndividualSonda.Length; i++)
            {
                var cis = sfi.CorrecaoIndividualSonda[i];
                MapaSFI.CorrecaoIndividualSonda[i].SaidaInjetor = cis.SaidaInjetor;
                MapaSFI.CorrecaoIndividualSonda[i].CorrecaoIndividual = cis.CorrecaoIndividual;
            }

            // Before the TPS injection maps are copied, ChangeTempoPwm is called with the Tempo
            // mode option on the first variable-cam PWM TPS map, but only when its view is
            // visible.
            if (MapasComandoVariavelPwmTps[0].IsVisible)
            {
                ChangeTempoPwm((OperableMapaViewModel<OperableTempoInjecao, TPS, RPM>)MapasComandoVariavelPwmTps[0].Content, TempoInjecaoPwm.ModoOptions.Tempo);
            }

            // The second PWM TPS map gets the same call when either its own view or the nitro PWM
            // TPS view is visible.
            if (MapasComandoVariavelPwmTps[1].IsVisible || MapaNitroPwmTps.IsVisible)
            {
                ChangeTempoPwm((OperableMapaViewModel<OperableTempoInjecao, TPS, RPM>)MapasComandoVariavelPwmTps[1].Content, TempoInjecaoPwm.ModoOptions.Tempo);
            }

            // TPS injection maps, bounded by the destination count. Each map is paired with the
            // view at the same index in MapasInjecaoTPS.
            for (idx = 0; idx < MapaSFI.MapaInjecaoTPSCollection.Count; idx++)
            {
                CopyMapa<OperableTempoInjecao, TPS, RPM>(sfi.MapaInjecaoTPSCollection[idx], MapaSFI.MapaInjecaoTPSCollection[idx], (OperableMapaViewModel<OperableTempoInjecao, TPS, RPM>)MapasInjecaoTPS[idx].Content);
            }

            // The same PWM mode step, now for the MAP-based maps, runs before the MAP injection
            // maps are copied.
            if (MapasComandoVariavelPwmMap[0].IsVisible)
            {
                ChangeTempoPwm((OperableMapaViewModel<OperableTempoInjecao, MAP, RPM>)MapasComandoVariavelPwmMap[0].Content, TempoInjecaoPwm.ModoOptions.Tempo);
            }

            if (MapasComandoVariavelPwmMap[1].IsVisible || MapaNitroPwmMap.IsVisible)
            {
                ChangeTempoPwm((OperableMapaViewModel<OperableTempoInjecao, MAP, RPM>)MapasComandoVariavelPwmMap[1].Content, TempoInjecaoPwm.ModoOptions.Tempo);
            }

            // MAP injection maps, paired by index with MapasInjecaoMAP.
            for (idx = 0; idx < MapaSFI.MapaInjecaoMAPCollection.Count; idx++)
            {
                CopyMapa<OperableTempoInjecao, MAP, RPM>(sfi.MapaInjecaoMAPCollection[idx], MapaSFI.MapaInjecaoMAPCollection[idx], (OperableMapaViewModel<OperableTempoInjecao, MAP, RPM>)MapasInjecaoMAP[idx].Content);
            }

            // Injection correction maps. The RPM, TPS and MAP correction maps had their axes
            // written at the top, so those axes are already in place when their cells are copied
            // here.
            CopyMapa<OperableCorrecao, Temperatura, RPM>(sfi.MapaInjecaoTemperaturaMotor, MapaSFI.MapaInjecaoTemperaturaMotor, (OperableMapaViewModel<OperableCorrecao, Temperatura, RPM>)MapaInjecaoTemperaturaMotor.Content);
            CopyMapa<OperableCorrecao, Temperatura, RPM>(sfi.MapaInjecaoTemperaturaAr, MapaSFI.MapaInjecaoTemperaturaAr, (OperableMapaViewModel<OperableCorrecao, Temperatura, RPM>)MapaInjecaoTemperaturaAr.Content);
            CopyMapa<OperableCorrecao, RPM, RPM>(sfi.CorrecaoInjecaoRPM, MapaSFI.CorrecaoInjecaoRPM, (OperableMapaViewModel<OperableCorrecao, RPM, RPM>)CorrecaoInjecaoRPM.Content);
            // The injection angle map also uses RPM for both generic axis types.
            CopyMapa<OperableAnguloInjecao, RPM, RPM>(sfi.MapaAnguloInjecaoRPM, MapaSFI.MapaAnguloInjecaoRPM, (OperableMapaViewModel<OperableAnguloInjecao, RPM, RPM>)MapaAnguloInjecaoRPM.Content);
            // Battery correction is copied cell by cell with an action that carries Tempo and its
            // MinimoTempo and MaximoTempo bounds. No view model is passed; instead, its view model
            // has MarkRestorePoint called after the cells hold the copied values.
            CopyMapa<OperableCorrecaoBateria, Bateria, RPM>(sfi.CorrecaoInjecaoBateria, MapaSFI.CorrecaoInjecaoBateria, (s, d) =>
            {
                d.Tempo = s.Tempo;
                d.MinimoTempo = s.MinimoTempo;
                d.MaximoTempo = s.MaximoTempo;
            });
        
            ((OperableMapaViewModel<OperableCorrecaoBateria, Bateria, RPM>)CorrecaoInjecaoBateria.Content).MarkRestorePoint();

            CopyMapa<OperableCorrecao, TPS, RPM>(sfi.CorrecaoInjecaoTPS, MapaSFI.CorrecaoInjecaoTPS, (OperableMapaViewModel<OperableCorrecao, TPS, RPM>)CorrecaoInjecaoTPS.Content);
            CopyMapa<OperableCorrecao, MAP, RPM>(sfi.CorrecaoInjecaoMAP, MapaSFI.CorrecaoInjecaoMAP, (OperableMapaViewModel<OperableCorrecao, MAP, RPM>)CorrecaoInjecaoMAP.Content);
            // Start injection by temperature uses the injection-time cell type rather than a
            // correction.
            CopyMapa<OperableTempoInjecao, Temperatura, RPM>(sfi.MapaInjecaoPartidaTemperatura, MapaSFI.MapaInjecaoPartidaTemperatura, (OperableMapaViewModel<OperableTempoInjecao, Temperatura, RPM>)MapaInjecaoPartidaTemperatura.Content);
            // The overall injection quick adjust is a single percentage.
            MapaSFI.AjusteRapidoInjecaoTotal.Porcentagem = sfi.AjusteRapidoInjecaoTotal.Porcentagem;
            // Per-cylinder injection quick adjust, paired by index with
            // AjusteRapidoInjecaoCilindro.Content.Mapas like the ignition version above.
            for (idx = 0; idx < MapaSFI.AjusteRapidoInjecaoCilindro.Count; idx++)
            {
                CopyMapa<OperableCorrecaoDecimal, RPM, RPM>(sfi.AjusteRapidoInjecaoCilindro[idx], MapaSFI.AjusteRapidoInjecaoCilindro[idx], AjusteRapidoInjecaoCilindro.Content.Mapas[idx].Mapa);
            }
            // Fan enrichment comes first, then each fan stage's activation and deactivation
            // temperatures and A/C drive flag. The stage loop is bounded by the destination count.
            MapaSFI.Eletroventilador.Enriquecimento = sfi.Eletroventilador.Enriquecimento;

            for (idx = 0; idx < MapaSFI.Eletroventilador.Estagios.Count; idx++)
            {
                var s = sfi.Eletroventilador.Estagios[idx];
                var d = MapaSFI.Eletroventilador.Estagios[idx];
                d.TemperaturaAtivacao.Graus = s.TemperaturaAtivacao.Graus;
                d.TemperaturaDesativacao.Graus = s.TemperaturaDesativacao.Graus;
                d.AcionamentoArCondicionado = s.AcionamentoArCondicionado;
            }
            // Idle control settings. MotorPassoEnriquecimento of this section is copied separately
            // near the end.
            MapaSFI.ControleMarchaLenta.ArCondicionadoAtivado = sfi.ControleMarchaLenta.ArCondicionadoAtivado;
            MapaSFI.ControleMarchaLenta.AtuacaoPontoMaximo = sfi.ControleMarchaLenta.AtuacaoPontoMaximo;
            MapaSFI.ControleMarchaLenta.Enriquecimento = sfi.ControleMarchaLenta.Enriquecimento;
            MapaSFI.ControleMarchaLenta.IntervaloRetesteRotacao = sfi.ControleMarchaLenta.IntervaloRetesteRotacao;
            MapaSFI.ControleMarchaLenta.RPMAtivacao = sfi.ControleMarchaLenta.RPMAtivacao;
            MapaSFI.ControleMarchaLenta.TemperaturaAtivacao = sfi.ControleMarchaLenta.TemperaturaAtivacao;
            MapaSFI.ControleMarchaLenta.TempoAcionamentoPartida = sfi.ControleMarchaLenta.TempoAcionamentoPartida;
            MapaSFI.ControleMarchaLenta.MotorPassoAbrirPartida = sfi.ControleMarchaLenta.MotorPassoAbrirPartida;
            MapaSFI.ControleMarchaLenta.MotorPassoAbrirLenta = sfi.ControleMarchaLenta.MotorPassoAbrirLenta;
            MapaSFI.ControleMarchaLenta.MotorPassoModoFuncionamento = sfi.ControleMarchaLenta.MotorPassoModoFuncionamento;
            MapaSFI.ControleMarchaLenta.MotorPassoVelocidadeMaxima = sfi.ControleMarchaLenta.MotorPassoVelocidadeMaxima;
            MapaSFI.ControleMarchaLenta.TpsMotorPasso = sfi.ControleMarchaLenta.TpsMotorPasso;
            MapaSFI.ControleMarchaLenta.MotorPassoPosicaoInicial = sfi.ControleMarchaLenta.MotorPassoPosicaoInicial;
            MapaSFI.ControleMarchaLenta.RpmArCondicionado = sfi.ControleMarchaLenta.RpmArCondicionado;
            MapaSFI.ControleMarchaLenta.MotorPassoAbrirAC = sfi.ControleMarchaLenta.MotorPassoAbrirAC;
            MapaSFI.ControleMarchaLenta.MotorPassoAbrirTpsAlto = sfi.ControleMarchaLenta.MotorPassoAbrirTpsAlto;
            MapaSFI.ControleMarchaLenta.MotorPassoAbrirFrio = sfi.ControleMarchaLenta.MotorPassoAbrirFrio;

            // Quick-injection data is copied by two helpers, the V2 one first, both while the flag
            // is set and verification is off.
            CopyInjecaoRapidaV2(sfi, MapaSFI);
            CopyInjecaoRapida(sfi, MapaSFI);
            // Fuel delivery, deceleration cut and check-control alarm settings follow as plain
            // property copies.
            MapaSFI.DebitoCombustivel.DebitoRpmMaximo = sfi.DebitoCombustivel.DebitoRpmMaximo;
            MapaSFI.DebitoCombustivel.DebitoVariacaoCarga = sfi.DebitoCombustivel.DebitoVariacaoCarga;
            MapaSFI.DebitoCombustivel.DebitoPorcentagem = sfi.DebitoCombustivel.DebitoPorcentagem;
            MapaSFI.DebitoCombustivel.DebitoTempo = sfi.DebitoCombustivel.DebitoTempo;
            MapaSFI.CorteDesaceleracao.AtrasoCorteTPS = sfi.CorteDesaceleracao.AtrasoCorteTPS;
            MapaSFI.CorteDesaceleracao.RotacaoCorteTPS = sfi.CorteDesaceleracao.RotacaoCorteTPS;
            MapaSFI.CheckControl.AvisoExcessoPressao = sfi.CheckControl.AvisoExcessoPressao;
            MapaSFI.CheckControl.AvisoExcessoRotacao = sfi.CheckControl.AvisoExcessoRotacao;
            MapaSFI.CheckControl.AvisoInjetorAberto = sfi.CheckControl.AvisoInjetorAberto;
            MapaSFI.CheckControl.AvisoTemperaturaMotor = sfi.CheckControl.AvisoTemperaturaMotor;
            MapaSFI.CheckControl.AlarmePressaoMinimaOleo = sfi.CheckControl.AlarmePressaoMinimaOleo;
            MapaSFI.CheckControl.AlarmePressaoMinimaOleoSRpm = sfi.CheckControl.AlarmePressaoMinimaOleoSRpm;
            MapaSFI.CheckControl.AcaoAlarmeExcessoPressao = sfi.CheckControl.AcaoAlarmeExcessoPressao;
            MapaSFI.CheckControl.AcaoAlarmeExcessoRotacao = sfi.CheckControl.AcaoAlarmeExcessoRotacao;
            MapaSFI.CheckControl.AcaoAlarmeExcessoTemperaturaMotor = sfi.CheckControl.AcaoAlarmeExcessoTemperaturaMotor;
            MapaSFI.CheckControl.AcaoAlarmeFaltaFase = sfi.CheckControl.AcaoAlarmeFaltaFase;
            MapaSFI.CheckControl.AcaoAlarmeInjetorAberto = sfi.CheckControl.AcaoAlarmeInjetorAberto;
            MapaSFI.CheckControl.AcaoAlarmePressaoCombustivel = sfi.CheckControl.AcaoAlarmePressaoCombustivel;
            MapaSFI.CheckControl.AcaoAlarmePressaoMinimaOleo = sfi.CheckControl.AcaoAlarmePressaoMinimaOleo;
            MapaSFI.CheckControl.PressaoMinimaCombustivel = sfi.CheckControl.PressaoMinimaCombustivel;
            MapaSFI.CheckControl.RotacaoMinimaOleo = sfi.CheckControl.RotacaoMinimaOleo;
            MapaSFI.CheckControl.RotacaoModoSeguranca = sfi.CheckControl.RotacaoModoSeguranca;
            MapaSFI.CheckControl.DelayExcessoPressao = sfi.CheckControl.DelayExcessoPressao;
            MapaSFI.CheckControl.DelayExcessoTemperaturaMotor = sfi.CheckControl.DelayExcessoTemperaturaMotor;
            MapaSFI.CheckControl.DelayPressaoMinimaCombustivel = sfi.CheckControl.DelayPressaoMinimaCombustivel;
            MapaSFI.CheckControl.DelayPressaoMinimaOleo = sfi.CheckControl.DelayPressaoMinimaOleo;
            MapaSFI.CheckControl.DelayPressaoMinimaOleoPartida = sfi.CheckControl.DelayPressaoMinimaOleoPartida;
            MapaSFI.CheckControl.DelayPressaoMinimaOleoSRpm = sfi.CheckControl.DelayPressaoMinimaOleoSRpm;

            // Shift light mode and extra flag, then each stage's RPM, bounded by the destination
            // count.
            MapaSFI.ShiftLightControl.ShiftModo = sfi.ShiftLightControl.ShiftModo;
            MapaSFI.ShiftLightControl.ShiftExtra = sfi.ShiftLightControl.ShiftExtra;
            for (idx = 0; idx < MapaSFI.ShiftLightControl.Estagios.Count; idx++)
            {
                var s = sfi.ShiftLightControl.Estagios[idx];
                var d = MapaSFI.ShiftLightControl.Estagios[idx];
                d.Rotacao = s.Rotacao;
            }

            // Rev limiter, three-step and launch cut settings, all plain assignments.
            MapaSFI.LimitadorRotacao.ModoLimitadorRotacao = sfi.LimitadorRotacao.ModoLimitadorRotacao;
            MapaSFI.LimitadorRotacao.RotacaoCorte = sfi.LimitadorRotacao.RotacaoCorte;
            MapaSFI.LimitadorRotacao.RotacaoPonto = sfi.LimitadorRotacao.RotacaoPonto;
            MapaSFI.LimitadorRotacao.AtrasoPonto = sfi.LimitadorRotacao.AtrasoPonto;
            MapaSFI.LimitadorRotacao.PorcentagemCorte = sfi.LimitadorRotacao.PorcentagemCorte;
            MapaSFI.LimitadorRotacao.PreCorteLimitadorRpm = sfi.LimitadorRotacao.PreCorteLimitadorRpm;
            MapaSFI.LimitadorRotacao.PreCorteLimitadorTempo = sfi.LimitadorRotacao.PreCorteLimitadorTempo;
            MapaSFI.ThreeStep.RotacaoCorteThreeStep = sfi.ThreeStep.RotacaoCorteThreeStep;
            MapaSFI.ThreeStep.PontoIgnicaoThreeStep = sfi.ThreeStep.PontoIgnicaoThreeStep;
            MapaSFI.ThreeStep.EnriquecimentoThreeStep = sfi.ThreeStep.EnriquecimentoThreeStep;
            MapaSFI.ThreeStep.PressaoAlvoThreeStep = sfi.ThreeStep.PressaoAlvoThreeStep;
            MapaSFI.CorteArrancada.AtivacaoCorrecoes = sfi.CorteArrancada.AtivacaoCorrecoes;
            MapaSFI.CorteArrancada.Enriquecimento = sfi.CorteArrancada.Enriquecimento;
            MapaSFI.CorteArrancada.PontoIgnicao = sfi.CorteArrancada.PontoIgnicao;
            MapaSFI.CorteArrancada.RotacaoCorte = sfi.CorteArrancada.RotacaoCorte;
            MapaSFI.CorteArrancada.PorcentagemNitroTwoStep = sfi.CorteArrancada.PorcentagemNitroTwoStep;
            MapaSFI.CorteArrancada.TpsTwoStep = sfi.CorteArrancada.TpsTwoStep;
            MapaSFI.CorteArrancada.RotacaoPonto = sfi.CorteArrancada.RotacaoPonto;
            MapaSFI.CorteArrancada.AtrasoPonto = sfi.CorteArrancada.AtrasoPonto;
            MapaSFI.CorteArrancada.PorcentagemCorte = sfi.CorteArrancada.PorcentagemCorte;
            MapaSFI.CorteArrancada.GravacaoLogger = sfi.CorteArrancada.GravacaoLogger;
            MapaSFI.CorteArrancada.PorcentagemCorteTwoStep = sfi.CorteArrancada.PorcentagemCorteTwoStep;
            MapaSFI.CorteArrancada.SondaAlvo = sfi.CorteArrancada.SondaAlvo;
            MapaSFI.CorteArrancada.ModoAvancado = sfi.CorteArrancada.ModoAvancado;
            MapaSFI.CorteArrancada.AberturaBE = sfi.CorteArrancada.AberturaBE;
            MapaSFI.CorteArrancada.AtrasoPontoTwoStep = sfi.CorteArrancada.AtrasoPontoTwoStep;
            MapaSFI.CorteArrancada.RotacaoAcima = sfi.CorteArrancada.RotacaoAcima;
            // The two-step ignition map's cells are copied before its axes are rewritten below.
            // This is the reverse of the order used for the injection correction maps.
            CopyMapa<OperablePontoIgnicao, MAP, RPM>(sfi.MapaPonto2Step, MapaSFI.MapaPonto2Step, (OperableMapaViewModel<OperablePontoIgnicao, MAP, RPM>)MapaPonto2Step.Content);
            
            idx = 0;
            // RPM axis of the two-step map. Rows are walked, and each row's Linha.Rotacoes is
            // copied to the destination row at the same index. This axis is stored per row, while
            // the load axis below is stored on the cells of the first row. For a 16-row, 12-column
            // map, this loop writes 16 row RPMs and the next loop writes 12 cell pressures.
            _escalaRpmMapaPonto2Step.DisableValueCheck();
            foreach (var item in sfi.MapaPonto2Step.AsGenericEnumerable())
            {
                MapaSFI.MapaPonto2Step.AsGenericEnumerable().ElementAt(idx).Linha.Rotacoes = item.Linha.Rotacoes;
                idx++;
            }
            _escalaRpmMapaPonto2Step.EnableValueCheck();
            
            idx = 0;
            // MAP axis of the two-step map, taken from the first row's cells (Carga.Pressao) under
            // its own scale's check.
            _escalaMapMapaPonto2Step.DisableValueCheck();
            foreach (var item in sfi.MapaPonto2Step.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                MapaSFI.MapaPonto2Step.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Pressao = item.Carga.Pressao;
                idx++;
            }
            _escalaMapMapaPonto2Step.EnableValueCheck();

            // RPM control: initial RPM, then seven fields per stage, bounded by the destination
            // count.
            MapaSFI.ControleRotacao.RpmInicial = sfi.ControleRotacao.RpmInicial;
            for (idx = 0; idx < MapaSFI.ControleRotacao.Estagios.Count; idx++)
            {
                var s = sfi.ControleRotacao.Estagios[idx];
                var d = MapaSFI.ControleRotacao.Estagios[idx];
                d.Tempo = s.Tempo;
                d.Rpm = s.Rpm;
                d.Enriquecimento = s.Enriquecimento;
                d.Ponto = s.Ponto;
                d.PorcentagemCorte = s.PorcentagemCorte;
                d.RpmAntes = s.RpmAntes;
                d.AberturaBE = s.AberturaBE;
            }

            // Speed control mode and activation, then seven fields per stage, bounded by the
            // destination count.
            MapaSFI.ControleVelocidade.Modo = sfi.ControleVelocidade.Modo;
            MapaSFI.ControleVelocidade.Ativacao = sfi.ControleVelocidade.Ativacao;
            for (idx = 0; idx < MapaSFI.ControleVelocidade.Estagios.Count; idx++)
            {
                var s = sfi.ControleVelocidade.Estagios[idx];
                var d = MapaSFI.ControleVelocidade.Estagios[idx];
                d.Velocidade = s.Velocidade;
                d.Tempo = s.Tempo;
                d.Ponto = s.Ponto;
                d.VelocidadeAntes = s.VelocidadeAntes;
                d.PorcentagemCorte = s.PorcentagemCorte;
                d.Correcao = s.Correcao;
                d.FechamentoBE = s.FechamentoBE;
            }
            // Post-two-step correction, datalogger start conditions, post-two-step safety cut,
            // anti-lag and nitro settings follow as plain assignments.
            MapaSFI.CorrecaoAposTwoStep.PosTwoStepCorrecaoInjecao = sfi.CorrecaoAposTwoStep.PosTwoStepCorrecaoInjecao;
            MapaSFI.CorrecaoAposTwoStep.PosTwoStepTempo = sfi.CorrecaoAposTwoStep.PosTwoStepTempo;
            MapaSFI.DataloggerConfig.IniciarDataLogger = sfi.DataloggerConfig.IniciarDataLogger;
            MapaSFI.DataloggerConfig.IniciarDataLoggerBurnout = sfi.DataloggerConfig.IniciarDataLoggerBurnout;
            MapaSFI.DataloggerConfig.RPMIniciarDataLogger = sfi.DataloggerConfig.RPMIniciarDataLogger;
            MapaSFI.CorteSegurancaAposTwoStep.DesligarMotorAposTwoStep = sfi.CorteSegurancaAposTwoStep.DesligarMotorAposTwoStep;
            MapaSFI.CorteSegurancaAposTwoStep.AlvoMap = sfi.CorteSegurancaAposTwoStep.AlvoMap;
            MapaSFI.CorteSegurancaAposTwoStep.AlvoTps = sfi.CorteSegurancaAposTwoStep.AlvoTps;
            MapaSFI.CorteSegurancaAposTwoStep.AlvoTempo = sfi.CorteSegurancaAposTwoStep.AlvoTempo;
            MapaSFI.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga = sfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga;
            MapaSFI.AntiLag.Ativo = sfi.AntiLag.Ativo;
            MapaSFI.AntiLag.PontoIgnicao = sfi.AntiLag.PontoIgnicao;
            MapaSFI.AntiLag.PressaoMinima = sfi.AntiLag.PressaoMinima;
            MapaSFI.AntiLag.RotacaoMinima = sfi.AntiLag.RotacaoMinima;
            MapaSFI.AntiLag.TempoInjecao = sfi.AntiLag.TempoInjecao;
            MapaSFI.AntiLag.TempoMaximoAtivacao = sfi.AntiLag.TempoMaximoAtivacao;
            MapaSFI.AntiLag.AntiLagTpsAtivacao = sfi.AntiLag.AntiLagTpsAtivacao;
            MapaSFI.Nitro.AtrasoPonto = sfi.Nitro.AtrasoPonto;
            MapaSFI.Nitro.Enriquecimento = sfi.Nitro.Enriquecimento;
            // Booster mode and trigger, then per-stage pressure, RPM and time, bounded by the
            // destination count.
            MapaSFI.Booster.Modo = sfi.Booster.Modo;
            MapaSFI.Booster.Acionamento = sfi.Booster.Acionamento;
            for (idx = 0; idx < MapaSFI.Booster.Estagios.Count; idx++)
            {
                var s = sfi.Booster.Estagios[idx];
                var d = MapaSFI.Booster.Estagios[idx];
                d.Pressao = s.Pressao;
                d.RPM = s.RPM;
                d.Tempo = s.Tempo;
            }
            // Variable-cam settings, then the traction-by-ignition settings.
            MapaSFI.ComandoVariavel.AtivarTPSEm = sfi.ComandoVariavel.AtivarTPSEm;
            MapaSFI.ComandoVariavel.Rotacao = sfi.ComandoVariavel.Rotacao;
            MapaSFI.ComandoVariavel.Frequencia = sfi.ComandoVariavel.Frequencia;
            MapaSFI.ComandoVariavel.CargaMapa = sfi.ComandoVariavel.CargaMapa;
            MapaSFI.ComandoVariavel.ModoAcionamento = sfi.ComandoVariavel.ModoAcionamento;
            MapaSFI.ComandoVariavel.TipoControle = sfi.ComandoVariavel.TipoControle;
            MapaSFI.ControleTracaoPonto.Modo = sfi.ControleTracaoPonto.Modo;
            MapaSFI.ControleTracaoPonto.Rotacao = sfi.ControleTracaoPonto.Rotacao;
            MapaSFI.ControleTracaoPonto.TempoTroca = sfi.ControleTracaoPonto.TempoTroca;
            MapaSFI.ControleTracaoPonto.CorrecaoInjecao = sfi.ControleTracaoPonto.CorrecaoInjecao;
            // Traction stages are matched to the source length in three steps: copy the
            // overlapping entries, drop surplus destination entries from the end, then append new
            // ones for the remaining source entries. With 5 destination and 3 source stages,
            // stages 0 to 2 are copied and stages 4 then 3 are removed. With 2 and 4, stages 0 and
            // 1 are copied and new entries built from source stages 2 and 3 are added.
            for (idx = 0; idx < Math.Min(MapaSFI.ControleTracaoPonto.Estagios.Count, sfi.ControleTracaoPonto.Estagios.Count); idx++)
            {
                var s = sfi.ControleTracaoPonto.Estagios[idx];
                var d = MapaSFI.ControleTracaoPonto.Estagios[idx];
                d.Correcao = s.Correcao;
                d.Tempo = s.Tempo;
            }
            // Removing from the end keeps the entries already copied by the loop above.
            while (MapaSFI.ControleTracaoPonto.Estagios.Count > sfi.ControleTracaoPonto.Estagios.Count)
            {
                MapaSFI.ControleTracaoPonto.Estagios.RemoveAt(MapaSFI.ControleTracaoPonto.Estagios.Count - 1);
            }
            // Runs only when the source has more stages. Each new EstagioControleTracaoPonto gets
            // only Correcao and Tempo.
            while (MapaSFI.ControleTracaoPonto.Estagios.Count < sfi.ControleTracaoPonto.Estagios.Count)
            {
                // The current destination count is the index of the next source stage not yet
                // present, so each pass appends the next one in order.
                var s = sfi.ControleTracaoPonto.Estagios[MapaSFI.ControleTracaoPonto.Estagios.Count];
                var d = new EstagioControleTracaoPonto();
                d.Correcao = s.Correcao;
                d.Tempo = s.Tempo;
                MapaSFI.ControleTracaoPonto.Estagios.Add(d);
            }

            // Warm-up cut and after-start enrichment, then the throttle-body general settings,
            // including the Kp, Ki and Kd gains.
            MapaSFI.CorteAquecimento.AtivacaoCorrecoes = sfi.CorteAquecimento.AtivacaoCorrecoes;
            MapaSFI.CorteAquecimento.Enriquecimento = sfi.CorteAquecimento.Enriquecimento;
            MapaSFI.CorteAquecimento.PontoIgnicao = sfi.CorteAquecimento.PontoIgnicao;
            MapaSFI.CorteAquecimento.RotacaoCorte = sfi.CorteAquecimento.RotacaoCorte;
            MapaSFI.CorteAquecimento.TPS = sfi.CorteAquecimento.TPS;
            MapaSFI.CorteAquecimento.RotacaoPonto = sfi.CorteAquecimento.RotacaoPonto;
            MapaSFI.CorteAquecimento.AtrasoPonto = sfi.CorteAquecimento.AtrasoPonto;
            MapaSFI.CorteAquecimento.PorcentagemCorte = sfi.CorteAquecimento.PorcentagemCorte;
            MapaSFI.CorteAquecimento.LimitadorRotacao = sfi.CorteAquecimento.LimitadorRotacao;
            MapaSFI.CorteAquecimento.TwoStepTempo = sfi.CorteAquecimento.TwoStepTempo;
            MapaSFI.CorteAquecimento.SondaAlvo = sfi.CorteAquecimento.SondaAlvo;
            MapaSFI.CorteAquecimento.BurnOutPorcentagemCorte = sfi.CorteAquecimento.BurnOutPorcentagemCorte;
            MapaSFI.CorrecaoInjecaoAposPartida.Enriquecimento = sfi.CorrecaoInjecaoAposPartida.Enriquecimento;
            MapaSFI.CorrecaoInjecaoAposPartida.ManterPor = sfi.CorrecaoInjecaoAposPartida.ManterPor;
            MapaSFI.BorboletaConfiguracoesGerais.ForcaAtuacao = sfi.BorboletaConfiguracoesGerais.ForcaAtuacao;
            MapaSFI.BorboletaConfiguracoesGerais.LimiteAbertura = sfi.BorboletaConfiguracoesGerais.LimiteAbertura;
            MapaSFI.BorboletaConfiguracoesGerais.ModoFuncionamento = sfi.BorboletaConfiguracoesGerais.ModoFuncionamento;
            MapaSFI.BorboletaConfiguracoesGerais.RPMLimitadorRotacao = sfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao;
            MapaSFI.BorboletaConfiguracoesGerais.TempoMaximaRotacao = sfi.BorboletaConfiguracoesGerais.TempoMaximaRotacao;
            MapaSFI.BorboletaConfiguracoesGerais.Kp = sfi.BorboletaConfiguracoesGerais.Kp;
            MapaSFI.BorboletaConfiguracoesGerais.Ki = sfi.BorboletaConfiguracoesGerais.Ki;
            MapaSFI.BorboletaConfiguracoesGerais.Kd = sfi.BorboletaConfiguracoesGerais.Kd;
            // Pedal-to-TPS map of the throttle body, paired with the view model exposed by the
            // idle-throttle view's general settings.
            CopyMapa<OperableTPS, TPS, RPM>(sfi.BorboletaConfiguracoesGerais.MapaTPS, MapaSFI.BorboletaConfiguracoesGerais.MapaTPS, (OperableMapaViewModel<OperableTPS, TPS, RPM>)BorboletaMarchaLenta.Content.BorboletaConfiguracoesGerais.MapaPedalTPS);
            // Idle throttle settings (cold and hot positions, temperatures and timings), copied
            // before the idle map below.
            MapaSFI.BorboletaMarchaLenta.Modo = sfi.BorboletaMarchaLenta.Modo;
            MapaSFI.BorboletaMarchaLenta.AberturaMaxima = sfi.BorboletaMarchaLenta.AberturaMaxima;
            MapaSFI.BorboletaMarchaLenta.CorrecaoArCondicionado = sfi.BorboletaMarchaLenta.CorrecaoArCondicionado;
            MapaSFI.BorboletaMarchaLenta.PosicaoMinimaFrio = sfi.BorboletaMarchaLenta.PosicaoMinimaFrio;
            MapaSFI.BorboletaMarchaLenta.PosicaoPartidaFrio = sfi.BorboletaMarchaLenta.PosicaoPartidaFrio;
            MapaSFI.BorboletaMarchaLenta.RPMFrio = sfi.BorboletaMarchaLenta.RPMFrio;
            MapaSFI.BorboletaMarchaLenta.TemperaturaMotorFrio = sfi.BorboletaMarchaLenta.TemperaturaMotorFrio;
            MapaSFI.BorboletaMarchaLenta.CorrecaoMotorFrio = sfi.BorboletaMarchaLenta.CorrecaoMotorFrio;
            MapaSFI.BorboletaMarchaLenta.PosicaoMinimaQuente = sfi.BorboletaMarchaLenta.PosicaoMinimaQuente;
            MapaSFI.BorboletaMarchaLenta.PosicaoPartidaQuente = sfi.BorboletaMarchaLenta.PosicaoPartidaQuente;
            MapaSFI.BorboletaMarchaLenta.RPMQuente = sfi.BorboletaMarchaLenta.RPMQuente;
            MapaSFI.BorboletaMarchaLenta.TemperaturaMotorQuente = sfi.BorboletaMarchaLenta.TemperaturaMotorQuente;
            MapaSFI.BorboletaMarchaLenta.FechamentoMaximo = sfi.BorboletaMarchaLenta.FechamentoMaximo;
            MapaSFI.BorboletaMarchaLenta.TempoAbertura = sfi.BorboletaMarchaLenta.TempoAbertura;
            MapaSFI.BorboletaMarchaLenta.TempoFechamento = sfi.BorboletaMarchaLenta.TempoFechamento;
            MapaSFI.BorboletaMarchaLenta.EnriquecimentoArCondicionado = sfi.BorboletaMarchaLenta.EnriquecimentoArCondicionado;
            MapaSFI.BorboletaMarchaLenta.TPSDesativaArCondicionado = sfi.BorboletaMarchaLenta.TPSDesativaArCondicionado;
            // The idle throttle map is paired with the view model held under the same
            // idle-throttle view.
            CopyMapa<OperableTPS, RPM, RPM>(sfi.BorboletaMarchaLenta.MapaLenta, MapaSFI.BorboletaMarchaLenta.MapaLenta, (OperableMapaViewModel<OperableTPS, RPM, RPM>)BorboletaMarchaLenta.Content.BorboletaMarchaLenta.MapaLenta);
            // Each temperature sensor table copies itself via CopyValuesFrom, bounded by the
            // destination array's Length.
            for (idx = 0; idx < MapaSFI.TabelasSensoresTemperatura.Length; idx++)
            {
                var s = sfi.TabelasSensoresTemperatura[idx];
                var d = MapaSFI.TabelasSensoresTemperatura[idx];
                d.CopyValuesFrom(s);
            }
            // Input functions, bounded by the destination count. The option list is emptied and
            // refilled from the source before ForceChoiceSet, so the choice is applied once the
            // destination holds the source's options.
            for (idx = 0; idx < MapaSFI.FuncoesEntrada.Count; idx++)
            {
                var s = sfi.FuncoesEntrada[idx];
                var d = MapaSFI.FuncoesEntrada[idx];
                MapaSFI.FuncoesEntrada[idx].Options.RemoveAll();
                MapaSFI.FuncoesEntrada[idx].Options.AddMany(sfi.FuncoesEntrada[idx].Options);
                // The choice is set only after the option list above has been replaced.
                d.ForceChoiceSet(s.Choice);
                d.Calibracao = s.Calibracao;
                d.MinCalibracao = s.MinCalibracao;
                d.MaxCalibracao = s.MaxCalibracao;
                d.PressaoMaxima = s.PressaoMaxima;
                d.PressaoMaximaOption = s.PressaoMaximaOption;
                d.Conectado = s.Conectado;
                d.Nome = s.Nome;
                d.Compartilhado = s.Compartilhado;
                d.ConvPressaoPressao1 = s.ConvPressaoPressao1;
                d.ConvPressaoPressao2 = s.ConvPressaoPressao2;
                d.ConvPressaoTensao1 = s.ConvPressaoTensao1;
                d.ConvPressaoTensao2 = s.ConvPressaoTensao2;
                d.Filtro = s.Filtro;
                d.DisparoBotao = s.DisparoBotao;
                d.LimiarBotao = s.LimiarBotao;
                // After all fields are set, the matching entry of the input-functions view is
                // refreshed. That view list must line up with MapaSFI.FuncoesEntrada by index.
                FuncoesEntradas.Content.FuncoesEntrada[idx].RefreshTable();
            }

            // Output functions get only their option list and choice, in the same order as the
            // inputs. AnalyzeFuncoesSaida runs on the result at the end.
            for (idx = 0; idx < MapaSFI.FuncoesSaida.Count; idx++)
            {
                var s = sfi.FuncoesSaida[idx];
                var d = MapaSFI.FuncoesSaida[idx];
                MapaSFI.FuncoesSaida[idx].Options.RemoveAll();
                MapaSFI.FuncoesSaida[idx].Options.AddMany(sfi.FuncoesSaida[idx].Options);
                d.ForceChoiceSet(s.Choice);
            }

            // Map name and extra data, then throttle calibration offsets and acceleration
            // direction.
            MapaSFI.Nome = sfi.Nome;
            MapaSFI.Extra = sfi.Extra;
            MapaSFI.CalibracoesBorboleta.CalibrandoBorboleta = sfi.CalibracoesBorboleta.CalibrandoBorboleta;
            MapaSFI.CalibracoesBorboleta.Pedal1OffsetAlto = sfi.CalibracoesBorboleta.Pedal1OffsetAlto;
            MapaSFI.CalibracoesBorboleta.Pedal1OffsetBaixo = sfi.CalibracoesBorboleta.Pedal1OffsetBaixo;
            MapaSFI.CalibracoesBorboleta.Pedal2OffsetAlto = sfi.CalibracoesBorboleta.Pedal2OffsetAlto;
            MapaSFI.CalibracoesBorboleta.Pedal2OffsetBaixo = sfi.CalibracoesBorboleta.Pedal2OffsetBaixo;
            MapaSFI.CalibracoesBorboleta.SentidoAceleracao = sfi.CalibracoesBorboleta.SentidoAceleracao;
            MapaSFI.CalibracoesBorboleta.Tps1OffsetAlto = sfi.CalibracoesBorboleta.Tps1OffsetAlto;
            MapaSFI.CalibracoesBorboleta.Tps1OffsetBaixo = sfi.CalibracoesBorboleta.Tps1OffsetBaixo;
            MapaSFI.CalibracoesBorboleta.Tps2OffsetAlto = sfi.CalibracoesBorboleta.Tps2OffsetAlto;
            MapaSFI.CalibracoesBorboleta.Tps2OffsetBaixo = sfi.CalibracoesBorboleta.Tps2OffsetBaixo;
            // Speed sensor wheel diameters, teeth counts, differential ratio and reading axle.
            MapaSFI.ConfiguracoesSensorVelocidade.DiametroRodaLivre = sfi.ConfiguracoesSensorVelocidade.DiametroRodaLivre;
            MapaSFI.ConfiguracoesSensorVelocidade.DiametroRodaTracao = sfi.ConfiguracoesSensorVelocidade.DiametroRodaTracao;
            MapaSFI.ConfiguracoesSensorVelocidade.NumeroDentesRodaLivre = sfi.ConfiguracoesSensorVelocidade.NumeroDentesRodaLivre;
            MapaSFI.ConfiguracoesSensorVelocidade.NumeroDentesRodaTracao = sfi.ConfiguracoesSensorVelocidade.NumeroDentesRodaTracao;
            MapaSFI.ConfiguracoesSensorVelocidade.RelacaoDiferencial = sfi.ConfiguracoesSensorVelocidade.RelacaoDiferencial;
            MapaSFI.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade = sfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade;
            // Per-gear DestracaoMarchas entries are resized to the source length with the same
            // copy, trim and append steps as the traction stages.
            for (idx = 0; idx < Math.Min(MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count, sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count); idx++)
            {
                var s = sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas[idx];
                var d = MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas[idx];
                d.Relacao = s.Relacao;
                d.Destracao = s.Destracao;
            }
            while (MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count > sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count)
            {
                MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.RemoveAt(MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count - 1);
            }
            while (MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count < sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count)
            {
                var s = sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas[MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Count];
                var d = new DestracaoMarcha();
                d.Relacao = s.Relacao;
                d.Destracao = s.Destracao;
                MapaSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Add(d);
            }
            // Both the Value and the IsOffable flag of the start TPS field are copied.
            MapaSFI.TpsInjecaoPartida.Value = sfi.TpsInjecaoPartida.Value;
            MapaSFI.TpsInjecaoPartida.IsOffable = sfi.TpsInjecaoPartida.IsOffable;
            // EGS general settings, then the per-gear configuration.
            MapaSFI.Egs.Geral.ForcaAtuacao = sfi.Egs.Geral.ForcaAtuacao;
            MapaSFI.Egs.Geral.ForcaAtuacaoAbaixo = sfi.Egs.Geral.ForcaAtuacaoAbaixo;
            MapaSFI.Egs.Geral.SensibilidadeStrainGage = sfi.Egs.Geral.SensibilidadeStrainGage;
            MapaSFI.Egs.Geral.TipoAtuacao = sfi.Egs.Geral.TipoAtuacao;
            MapaSFI.Egs.Geral.EgsPorcentagemCorte = sfi.Egs.Geral.EgsPorcentagemCorte;
            MapaSFI.Egs.Geral.ManterCorteBotaoApertado = sfi.Egs.Geral.ManterCorteBotaoApertado;
            // The loop limit is computed once in the initializer as the smaller of the two counts.
            // The list is then trimmed or grown to the source length, as for the traction stages.
            for (int i = 0, count = Math.Min(MapaSFI.Egs.Geral.ConfiguracoesMarchas.Count, sfi.Egs.Geral.ConfiguracoesMarchas.Count); i < count; i++)
            {
                var s = sfi.Egs.Geral.ConfiguracoesMarchas[i];
                var d = MapaSFI.Egs.Geral.ConfiguracoesMarchas[i];
                d.RotacaoMinima = s.RotacaoMinima;
                d.TempoCorte = s.TempoCorte;
                d.TempoRearme = s.TempoRearme;
                d.TpsBE = s.TpsBE;
                d.CorrecaoAlvoSonda = s.CorrecaoAlvoSonda;

                d.CorrecaoInjecao = s.CorrecaoInjecao;
                d.TempoCorrecao = s.TempoCorrecao;
            }
            while (MapaSFI.Egs.Geral.ConfiguracoesMarchas.Count > sfi.Egs.Geral.ConfiguracoesMarchas.Count)
            {
                MapaSFI.Egs.Geral.ConfiguracoesMarchas.RemoveAt(MapaSFI.Egs.Geral.ConfiguracoesMarchas.Count - 1);
            }
            while (MapaSFI.Egs.Geral.ConfiguracoesMarchas.Count < sfi.Egs.Geral.ConfiguracoesMarchas.Count)
            {
                var s = sfi.Egs.Geral.ConfiguracoesMarchas[MapaSFI.Egs.Geral.ConfiguracoesMarchas.Count];
                // New gear entries are built from the fully qualified EGS ConfiguracaoMarcha type
                // and given the same seven fields as the copy loop above.
                var d = new InjecaoCompleta.Model.EGS.ConfiguracaoMarcha();
                d.RotacaoMinima = s.RotacaoMinima;
                d.TempoCorte = s.TempoCorte;
                d.TempoRearme = s.TempoRearme;
                d.TpsBE = s.TpsBE;
                d.CorrecaoAlvoSonda = s.CorrecaoAlvoSonda;

                d.CorrecaoInjecao = s.CorrecaoInjecao;
                d.TempoCorrecao = s.TempoCorrecao;
                MapaSFI.Egs.Geral.ConfiguracoesMarchas.Add(d);
            }
            
            // EBC parachute trigger, booster configuration and booster control settings.
            MapaSFI.Ebc.AcionamentoParaquedas.AcionamentoApos = sfi.Ebc.AcionamentoParaquedas.AcionamentoApos;
            MapaSFI.Ebc.AcionamentoParaquedas.AcionarAcima = sfi.Ebc.AcionamentoParaquedas.AcionarAcima;
            MapaSFI.Ebc.AcionamentoParaquedas.AlvoMap = sfi.Ebc.AcionamentoParaquedas.AlvoMap;
            MapaSFI.Ebc.AcionamentoParaquedas.AlvoTps = sfi.Ebc.AcionamentoParaquedas.AlvoTps;
            MapaSFI.Ebc.AcionamentoParaquedas.AlvoTempo = sfi.Ebc.AcionamentoParaquedas.AlvoTempo;
            MapaSFI.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga = sfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga;
            MapaSFI.Ebc.AcionamentoParaquedas.Duracao = sfi.Ebc.AcionamentoParaquedas.Duracao;
            MapaSFI.Ebc.ConfiguracaoBooster.BuscaPressao = sfi.Ebc.ConfiguracaoBooster.BuscaPressao;
            MapaSFI.Ebc.ConfiguracaoBooster.IniciarDataLogger = sfi.Ebc.ConfiguracaoBooster.IniciarDataLogger;
            MapaSFI.Ebc.ConfiguracaoBooster.TpsMinimo = sfi.Ebc.ConfiguracaoBooster.TpsMinimo;
            MapaSFI.Ebc.ConfiguracaoBooster.TempoDesarme = sfi.Ebc.ConfiguracaoBooster.TempoDesarme;
            MapaSFI.Ebc.ControleBooster.Configuracao = sfi.Ebc.ControleBooster.Configuracao;
            MapaSFI.Ebc.ControleBooster.PressaoInicial = sfi.Ebc.ControleBooster.PressaoInicial;
            MapaSFI.Ebc.ControleBooster.PressaoTwoStep = sfi.Ebc.ControleBooster.PressaoTwoStep;
            MapaSFI.Ebc.ControleBooster.AumentaPressao = sfi.Ebc.ControleBooster.AumentaPressao;
            // Only the overlapping EBC booster stages are copied; this list is neither trimmed nor
            // grown. With 4 destination and 6 source stages, source stages 4 and 5 are not carried
            // over. With 6 and 4, destination stages 4 and 5 keep their previous values.
            for (int i = 0, count = Math.Min(MapaSFI.Ebc.ControleBooster.Estagios.Count, sfi.Ebc.ControleBooster.Estagios.Count); i < count; i++)
            {
                var src = sfi.Ebc.ControleBooster.Estagios[i];
                var dst = MapaSFI.Ebc.ControleBooster.Estagios[i];
                dst.PressaoInicial = src.PressaoInicial;
                dst.PressaoFinal = src.PressaoFinal;
                dst.Tempo = src.Tempo;
                dst.Rpm = src.Rpm;
                dst.Velocidade = src.Velocidade;
                dst.EstagioEgs = src.EstagioEgs;
            }
            // EBC brake control, traction pressure control, actuator pulse calibration and burnout
            // pressure.
            MapaSFI.Ebc.ControleFreio.AtivarSaida = sfi.Ebc.ControleFreio.AtivarSaida;
            MapaSFI.Ebc.ControleFreio.AtivarFreio = sfi.Ebc.ControleFreio.AtivarFreio;
            MapaSFI.Ebc.ControleFreio.AlvoBurnout = sfi.Ebc.ControleFreio.AlvoBurnout;
            MapaSFI.Ebc.ControleFreio.AlvoTwoStep = sfi.Ebc.ControleFreio.AlvoTwoStep;
            MapaSFI.Ebc.ControleFreio.Frequencia = sfi.Ebc.ControleFreio.Frequencia;
            MapaSFI.Ebc.ControleFreio.Intensidade = sfi.Ebc.ControleFreio.Intensidade;
            MapaSFI.Ebc.ControlePressaoTracao.TipoControle = sfi.Ebc.ControlePressaoTracao.TipoControle;
            MapaSFI.Ebc.ControlePressaoTracao.ModoAtivacao = sfi.Ebc.ControlePressaoTracao.ModoAtivacao;
            MapaSFI.Ebc.ControlePressaoTracao.VelocidadeMinima = sfi.Ebc.ControlePressaoTracao.VelocidadeMinima;
            MapaSFI.Ebc.ControlePressaoTracao.DiferencaMinima = sfi.Ebc.ControlePressaoTracao.DiferencaMinima;
            MapaSFI.Ebc.ControlePressaoTracao.DiferencaMaxima = sfi.Ebc.ControlePressaoTracao.DiferencaMaxima;
            MapaSFI.Ebc.ControlePressaoTracao.QuedaPressao = sfi.Ebc.ControlePressaoTracao.QuedaPressao;
            MapaSFI.Ebc.ControlePressaoTracao.PressaoAdicional = sfi.Ebc.ControlePressaoTracao.PressaoAdicional;
            MapaSFI.Ebc.ControlePressaoTracao.CorrecaoInjecao = sfi.Ebc.ControlePressaoTracao.CorrecaoInjecao;
            MapaSFI.Ebc.ControlePressaoTracao.AtrasoPonto = sfi.Ebc.ControlePressaoTracao.AtrasoPonto;
            MapaSFI.Ebc.CalibracaoAtuadores.PulsoInjecaoMaximo = sfi.Ebc.CalibracaoAtuadores.PulsoInjecaoMaximo;
            MapaSFI.Ebc.CalibracaoAtuadores.PulsoInjecaoMinimo = sfi.Ebc.CalibracaoAtuadores.PulsoInjecaoMinimo;
            MapaSFI.Ebc.CalibracaoAtuadores.PulsoAlivioMaximo = sfi.Ebc.CalibracaoAtuadores.PulsoAlivioMaximo;
            MapaSFI.Ebc.CalibracaoAtuadores.PulsoAlivioMinimo = sfi.Ebc.CalibracaoAtuadores.PulsoAlivioMinimo;
            MapaSFI.Ebc.FuncaoBurnOut.PressaoBurnOut = sfi.Ebc.FuncaoBurnOut.PressaoBurnOut;

            // Phase-offset maps, each axis under its own scale's check: first the RPM axis per row
            // of the MAP-based map, then its MAP axis on the first row's cells, then the TPS axis
            // of the TPS-based map. The cells are copied after the axes.
            idx = 0;
            _escalaRpmDefasagem.DisableValueCheck();
            foreach (var item in sfi.MapaDefasagemMap.AsGenericEnumerable())
            {
                MapaSFI.MapaDefasagemMap.AsGenericEnumerable().ElementAt(idx).Linha.Rotacoes = item.Linha.Rotacoes;
                idx++;
            }
            _escalaRpmDefasagem.EnableValueCheck();

            idx = 0;
            _escalaMapDefasagem.DisableValueCheck();
            foreach (var item in sfi.MapaDefasagemMap.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                MapaSFI.MapaDefasagemMap.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Pressao = item.Carga.Pressao;
                idx++;
            }
            _escalaMapDefasagem.EnableValueCheck();

            idx = 0;
            _escalaTpsDefasagem.DisableValueCheck();
            foreach (var tps in sfi.MapaDefasagemTps.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                MapaSFI.MapaDefasagemTps.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Porcentagem = tps.Carga.Porcentagem;
                idx++;
            }
            _escalaTpsDefasagem.EnableValueCheck();

            // Both phase-offset maps are copied with no view model argument, after their axes are
            // in place.
            CopyMapa<OperablePontoIgnicao, MAP, RPM>(sfi.MapaDefasagemMap, MapaSFI.MapaDefasagemMap);
            CopyMapa<OperablePontoIgnicao, TPS, RPM>(sfi.MapaDefasagemTps, MapaSFI.MapaDefasagemTps);

            // Nitro injection correction: row RPMs from Linha.Rotacoes first, then the load axis
            // from the first row's Carga.Valor. The cells are copied afterwards with the nitro
            // correction view model.
            idx = 0;
            _escalaRpmCorrecaoInjecaoNitro.DisableValueCheck();
            foreach (var item in sfi.CorrecaoInjecaoNitro.AsGenericEnumerable())
            {
                MapaSFI.CorrecaoInjecaoNitro.AsGenericEnumerable().ElementAt(idx).Linha.Rotacoes = item.Linha.Rotacoes;
                idx++;
            }
            _escalaRpmCorrecaoInjecaoNitro.EnableValueCheck();

            idx = 0;
            _escalaCargaCorrecaoInjecaoNitro.DisableValueCheck();
            foreach (var item in sfi.CorrecaoInjecaoNitro.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                MapaSFI.CorrecaoInjecaoNitro.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Valor = item.Carga.Valor;
                idx++;
            }
            _escalaCargaCorrecaoInjecaoNitro.EnableValueCheck();

            CopyMapa<CorrecaoNitro, CargaCorrecaoNitro, RPM>(sfi.CorrecaoInjecaoNitro, MapaSFI.CorrecaoInjecaoNitro, (OperableMapaViewModel<CorrecaoNitro, CargaCorrecaoNitro, RPM>)MapaNitroCorrecaoInjecao.Content);

            // Nitro PWM settings, then per-gear nitro percentages by Value, bounded by the
            // destination count.
            MapaSFI.NitroPwmConfig.Frequencia = sfi.NitroPwmConfig.Frequencia;
            MapaSFI.NitroPwmConfig.AtivacaoNitro = sfi.NitroPwmConfig.AtivacaoNitro;
            MapaSFI.NitroPwmConfig.CargaMapa = sfi.NitroPwmConfig.CargaMapa;
            MapaSFI.NitroPwmConfig.DelayNitro = sfi.NitroPwmConfig.DelayNitro;
            MapaSFI.NitroPwmConfig.MinPressaoComb = sfi.NitroPwmConfig.MinPressaoComb;
            MapaSFI.NitroPwmConfig.MinTempMotor = sfi.NitroPwmConfig.MinTempMotor;
            MapaSFI.NitroPwmConfig.PorcentagemTwoStep = sfi.NitroPwmConfig.PorcentagemTwoStep;
            MapaSFI.NitroPwmConfig.EnablePorcentagemNitroMarchas = sfi.NitroPwmConfig.EnablePorcentagemNitroMarchas;
            MapaSFI.NitroPwmConfig.ModoDelayNitro = sfi.NitroPwmConfig.ModoDelayNitro;

            for (idx = 0; idx < MapaSFI.NitroPwmConfig.PorcentagemNitroMarchas.Count; idx++)
            {
                var s = sfi.NitroPwmConfig.PorcentagemNitroMarchas[idx];
                var d = MapaSFI.NitroPwmConfig.PorcentagemNitroMarchas[idx];
                d.Value = s.Value;
            }

            // CAN panel type and gauge output, then the probe PID gains and frequency.
            MapaSFI.ConfiguracoesCan.TipoPainelCan = sfi.ConfiguracoesCan.TipoPainelCan;
            MapaSFI.ConfiguracoesCan.EnviarMedidores = sfi.ConfiguracoesCan.EnviarMedidores;
            MapaSFI.PidSonda.Proporcional = sfi.PidSonda.Proporcional;
            MapaSFI.PidSonda.Integral = sfi.PidSonda.Integral;
            MapaSFI.PidSonda.Derivativo = sfi.PidSonda.Derivativo;
            MapaSFI.PidSonda.Frequencia = sfi.PidSonda.Frequencia;

            // Walks the source channels and finds each destination entry by indexing
            // MapaSFI.FrequenciaCanais with the source's Medidor. Only IsEnabled and Frequencia
            // are copied, and if two source entries share a Medidor, the later one wins.
            foreach (var src in sfi.FrequenciaCanais)
            {
                var dst = MapaSFI.FrequenciaCanais[src.Medidor];
                dst.IsEnabled = src.IsEnabled;
                dst.Frequencia = src.Frequencia;
            }

            // MAP trigger value, then the timed output settings.
            MapaSFI.AcionamentoMAP.ValorMAP = sfi.AcionamentoMAP.ValorMAP;

            MapaSFI.SaidaTemporizada.SaidaTemporizadaOption = sfi.SaidaTemporizada.SaidaTemporizadaOption;
            MapaSFI.SaidaTemporizada.Delay = sfi.SaidaTemporizada.Delay;
            MapaSFI.SaidaTemporizada.Duracao = sfi.SaidaTemporizada.Duracao;
            MapaSFI.SaidaTemporizada.AlvoTps = sfi.SaidaTemporizada.AlvoTps;
            MapaSFI.SaidaTemporizada.AlvoMap = sfi.SaidaTemporizada.AlvoMap;
            MapaSFI.SaidaTemporizada.AlvoTempo = sfi.SaidaTemporizada.AlvoTempo;
            MapaSFI.SaidaTemporizada.AcionarComReducaoDaCarga = sfi.SaidaTemporizada.AcionarComReducaoDaCarga;
            MapaSFI.SaidaTemporizada.AcionamentoInvertido = sfi.SaidaTemporizada.AcionamentoInvertido;

            // Actuator, start-stop, alignment control, PuntaTaco, back-pressure control and
            // start-aid settings, all plain assignments.
            MapaSFI.AtuadorFordV8.TpsMinimo = sfi.AtuadorFordV8.TpsMinimo;
            MapaSFI.AtuadorFordV8.RotacaoAtuacao = sfi.AtuadorFordV8.RotacaoAtuacao;
            MapaSFI.StartStop.TempoMaxAcionamento = sfi.StartStop.TempoMaxAcionamento;

            MapaSFI.CtrlAlinhamento.AtivarCtrlAlinhamento2Step = sfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step;
            MapaSFI.CtrlAlinhamento.AtivarCtrlAlinhamento3Step = sfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step;
            MapaSFI.CtrlAlinhamento.AtivarTransBrake2Step = sfi.CtrlAlinhamento.AtivarTransBrake2Step;
            MapaSFI.CtrlAlinhamento.AtivarTransBrake3Step = sfi.CtrlAlinhamento.AtivarTransBrake3Step;
            MapaSFI.CtrlAlinhamento.Freq = sfi.CtrlAlinhamento.Freq;
            MapaSFI.CtrlAlinhamento.Intensidade = sfi.CtrlAlinhamento.Intensidade;
            MapaSFI.CtrlAlinhamento.IntensidadeAdicional = sfi.CtrlAlinhamento.IntensidadeAdicional;
            MapaSFI.CtrlAlinhamento.TempoMaxAcionamento = sfi.CtrlAlinhamento.TempoMaxAcionamento;
            MapaSFI.CtrlAlinhamento.TentativasAdicional = sfi.CtrlAlinhamento.TentativasAdicional;

            MapaSFI.PuntaTaco.TpsAdic = sfi.PuntaTaco.TpsAdic;
            MapaSFI.PuntaTaco.Duracao = sfi.PuntaTaco.Duracao;
            MapaSFI.PuntaTaco.RpmMinimo = sfi.PuntaTaco.RpmMinimo;
            MapaSFI.PuntaTaco.DelayTrocaMarcha = sfi.PuntaTaco.DelayTrocaMarcha;
            MapaSFI.PuntaTaco.DuracaoTrocaMarcha = sfi.PuntaTaco.DuracaoTrocaMarcha;

            MapaSFI.ControleContraPressao.MaximoCorrecao = sfi.ControleContraPressao.MaximoCorrecao;
            MapaSFI.ControleContraPressao.TempoCorrecao = sfi.ControleContraPressao.TempoCorrecao;

            MapaSFI.AuxiliarPartida.TemperaturaFrio = sfi.AuxiliarPartida.TemperaturaFrio;
            MapaSFI.AuxiliarPartida.TemperaturaQuente = sfi.AuxiliarPartida.TemperaturaQuente;
            MapaSFI.AuxiliarPartida.TempoFrio = sfi.AuxiliarPartida.TempoFrio;
            MapaSFI.AuxiliarPartida.TempoQuente = sfi.AuxiliarPartida.TempoQuente;

            // This idle-control field is copied here, apart from the rest of ControleMarchaLenta
            // above.
            MapaSFI.ControleMarchaLenta.MotorPassoEnriquecimento = sfi.ControleMarchaLenta.MotorPassoEnriquecimento;

            // Back-pressure map axes: row RPMs first, then MAP values from the first row's cells.
            // The cells are copied afterwards with the view model exposed as
            // ControleContraPressao.Content.Mapa.
            idx = 0;
            _escalaRpmMapaCtrlContraPressao.DisableValueCheck();
            foreach (var item in sfi.ControleContraPressao.Mapa.AsGenericEnumerable())
            {
                MapaSFI.ControleContraPressao.Mapa.AsGenericEnumerable().ElementAt(idx).Linha.Rotacoes = item.Linha.Rotacoes;
                idx++;
            }
            _escalaRpmMapaCtrlContraPressao.EnableValueCheck();

            idx = 0;
            _escalaMapMapaCtrlContraPressao.DisableValueCheck();
            foreach (var item in sfi.ControleContraPressao.Mapa.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                MapaSFI.ControleContraPressao.Mapa.AsGenericEnumerable().First().AsGenericEnumerable().ElementAt(idx).Carga.Pressao = item.Carga.Pressao;
                idx++;
            }
            _escalaMapMapaCtrlContraPressao.EnableValueCheck();

            // Here the cell type is MAP itself, the same type as the load axis.
            CopyMapa<MAP, MAP, RPM>(sfi.ControleContraPressao.Mapa, MapaSFI.ControleContraPressao.Mapa, (OperableMapaViewModel<MAP, MAP, RPM>)ControleContraPressao.Content.Mapa);

            // Restores the max/min verification turned off at the start, now that every write is
            // done.
            EnableMaxAndMinVerificationOnAllMaps();

            // Cleared before OnModoInjecaoChanged, so that call runs with the flag false.
            _isCopyingMapaEfi = false;
            // Called once here with the fully copied injection settings.
            OnModoInjecaoChanged(MapaSFI.ConfiguracoesInjecao);

            // Runs after every FuncoesSaida entry has been given the source's options and choice.
            AnalyzeFuncoesSaida();
        }
    }
}
