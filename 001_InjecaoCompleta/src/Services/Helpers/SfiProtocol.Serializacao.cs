/*
 * Turns an SFI calibration model into a flat binary image written through an ExtendedBinaryWriter.
 * Values go out one after another with no tags or lengths, so the order of the statements fixes
 * the byte position of every field. SerializeSFI writes the name and the shared map axes first,
 * then each map's cells row by row, then scalar settings, packed flag bytes and per-input tables.
 * Each value is converted through the Coerce and ConvertBack helpers of the partial class. The
 * target firmware version adds, drops or moves blocks, so the same model gives different layouts,
 * and any Extra bytes on the model are appended at the very end.
 */
using System;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using StreamExtensions;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {
        #region Serializer

        /// <summary>
        /// Writes the whole model in one pass and reads nothing back. A missing stage, row or
        /// collection entry surfaces as an exception from an indexer or First() partway through,
        /// after earlier bytes have already reached the writer. versao is compared with SemVersion
        /// constants and with string literals converted to SemVersion, so prerelease order applies:
        /// 6.0.0-alfa sorts before 6.0.0-beta.28, which sorts before 6.0.0. progressFactory turns
        /// each percentage into the T that progress receives.
        /// </summary>
        public static void SerializeSFI<T>(SFI sfi, ExtendedBinaryWriter writer, SemVersion versao, IProgress<T> progress, Func<int, T> progressFactory)
        {
            
            // The {0,-16} format left-aligns the name and pads it with spaces to 16 characters, so
            // short names fill a fixed width. A name longer than 16 characters is not cut by the
            // format and goes to WriteString at its full length.
            var nome = string.Format("{0,-16}", sfi.Nome);
            writer.WriteString(nome);

            // The RPM row axis comes only from the first map of MapaInjecaoTPSCollection: each
            // row's Linha.Rotacoes is coerced and the array is written once. The row axes of the
            // other injection maps are not stored here, and First() throws if the collection is
            // empty.
            var mapaInjecaoTpsMap = sfi.MapaInjecaoTPSCollection.First().AsGenericEnumerable();
            var rotacoes = mapaInjecaoTpsMap.Select(n => n.Linha).ToArray();
            var rotacoesU = rotacoes.Select(n => CoerceRotacaoBack(n.Rotacoes)).ToArray();
            writer.Write(rotacoesU);

            // The TPS column axis is read from the cells of the first row only, taking each cell's
            // Carga.Porcentagem. The Carga values of the other rows are not written.
            var mapaInjecaoTpsLinhaMap = mapaInjecaoTpsMap.First().AsGenericEnumerable();
            var mapInjecaoTps = mapaInjecaoTpsLinhaMap.Select(n => n.Carga).ToArray();
            var tps = mapInjecaoTps.Select(n => CoerceTpsBack(n.Porcentagem)).ToArray();
            writer.Write(tps);

            // The MAP column axis is built the same way, from the first row of the first map in
            // MapaInjecaoMAPCollection, through the short pressure-scale coercion.
            var mapaInjecaoMapLinhaMap = sfi.MapaInjecaoMAPCollection.First().AsGenericEnumerable().First().AsGenericEnumerable();
            var pressao = mapaInjecaoMapLinhaMap.Select(n => n.Carga).ToArray();
            var pressaoB = pressao.Select(n => CoerceEscalaPressaoBackToShort(n.Pressao)).ToArray();
            writer.Write(pressaoB);

            // The temperature axis for the cranking maps comes from the first row of
            // MapaInjecaoPartidaTemperatura. That map's cells are written much later, after the
            // zero NumCilindros slot.
            var mapaInjecaoPartidaTemperaturaLinhaMap = sfi.MapaInjecaoPartidaTemperatura.AsGenericEnumerable().First().AsGenericEnumerable();
            var temperatura = mapaInjecaoPartidaTemperaturaLinhaMap.Select(n => n.Carga).ToArray();
            var temperaturaB = temperatura.Select(n => CoerceEscalaTemperaturaBackToShort(n.Graus)).ToArray();
            writer.Write(temperaturaB);


            //Mapa PontoTPS
            foreach (var mapaPontoTpsLinha in sfi.MapaPontoTPS.AsGenericEnumerable())
            {
                // Every map block here is written row-major: the outer loop walks the rows and the
                // inner loop walks the cells of one row, so a map of 16 rows by 16 columns gives
                // 256 values. Only cell Data is written, since the axes went out above. The width
                // of each value is that of the type returned by CoercePontoIgnicaoBack.
                foreach (var item in mapaPontoTpsLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            

            //Mapa PontoMAP
            foreach (var mapaPontoMapLinha in sfi.MapaPontoMAP.AsGenericEnumerable())
            {
                // Same row-major walk for the MAP ignition map, with the same point coercion,
                // placed right after the TPS ignition cells.
                foreach (var item in mapaPontoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            
            

            //Mapa CorrecaoTankTPS
            foreach (var mapaCorrecaoTankTPSLinha in sfi.CorrecaoPontoTPS.AsGenericEnumerable())
            {
                // The tank corrections reuse the ignition point coercion, so their cells share the
                // ignition map encoding.
                foreach (var item in mapaCorrecaoTankTPSLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            

            //Mapa CorrecaoTankMAP
            foreach (var mapaCorrecaoTankMAPLinha in sfi.CorrecaoPontoMAP.AsGenericEnumerable())
            {
                foreach (var item in mapaCorrecaoTankMAPLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            

            //Mapa Temperatura Motor CorrecaoIgnicao
            foreach (var mapaPontoTemperaturaMotorLinha in sfi.MapaPontoTemperaturaMotor.AsGenericEnumerable())
            {
                // The engine temperature, air temperature and idle RPM blocks that follow use the
                // same point coercion and the same row-major order; only the source map differs.
                // Swapping two of these loops swaps their positions in the image.
                foreach (var item in mapaPontoTemperaturaMotorLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            
            

            //Mapa Temperatura Ar CorrecaoIgnicao
            foreach (var mapaPontoTemperaturaArLinha in sfi.MapaPontoTemperaturaAr.AsGenericEnumerable())
            {
                foreach (var item in mapaPontoTemperaturaArLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            
            

            //Mapa RPM CorrecaoIgnicao
            foreach (var mapaPontoLentaLinha in sfi.MapaPontoLenta.AsGenericEnumerable())
            {
                foreach (var item in mapaPontoLentaLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
                        


            //Mapa Injecao1 TPS
            foreach (var tr in sfi.MapaInjecaoTPSCollection[0].AsGenericEnumerable())
            {
                // These four blocks read MapaInjecaoTPSCollection by index 0 to 3 in turn, so that
                // collection needs at least four maps. Each cell's Data.Tempo goes through
                // CoerceTempoInjecaoBack.
                foreach (var item in tr.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            

            //Mapa Injecao2 TPS
            foreach (var tr in sfi.MapaInjecaoTPSCollection[1].AsGenericEnumerable())
            {
                foreach (var item in tr.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
                        
                        

            //Mapa Injecao1 MAP
            foreach (var tr in sfi.MapaInjecaoTPSCollection[2].AsGenericEnumerable())
            {
                foreach (var item in tr.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            

            //Mapa Injecao2 MAP
            foreach (var tr in sfi.MapaInjecaoTPSCollection[3].AsGenericEnumerable())
            {
                foreach (var item in tr.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            

            //Mapa Injecao1 Sequencial
            foreach (var mapaInjecaoMapLinha in sfi.MapaInjecaoMAPCollection[0].AsGenericEnumerable())
            {
                // The next four blocks take MapaInjecaoMAPCollection indexes 0 to 3 with the same
                // injection time coercion, so that collection also needs at least four maps.
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            // NotifyProgress is not given the writer. The calls spread through the method pass
            // rising percentages from 10 to 100 in steps of ten, placed between blocks.
            NotifyProgress(progress, progressFactory, 10);

            //Mapa Injecao2 Sequencial
            foreach (var mapaInjecaoMapLinha in sfi.MapaInjecaoMAPCollection[1].AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            

            //Mapa Injecao3 Sequencial
            foreach (var mapaInjecaoMapLinha in sfi.MapaInjecaoMAPCollection[2].AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            

            //Mapa Injecao4 Sequencial
            foreach (var mapaInjecaoMapLinha in sfi.MapaInjecaoMAPCollection[3].AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            
            
            //Mapa Atraso Temperatura do Motor
            foreach (var mapaInjecaoMotorLinha in sfi.MapaInjecaoTemperaturaMotor.AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMotorLinha.AsGenericEnumerable())
                {
                    // The delay maps for engine temperature, air temperature and RPM hold
                    // percentages, so their cells go through CoercePorcentagemBack rather than the
                    // time coercion.
                    writer.Write(CoercePorcentagemBack(item.Data.Porcentagem));
                }
            }
            
            

            //Mapa Atraso Temperatura do Ar
            foreach (var mapaInjecaoArLinha in sfi.MapaInjecaoTemperaturaAr.AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoArLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePorcentagemBack(item.Data.Porcentagem));
                }
            }
            
            

            //Mapa Atraso RPM
            foreach (var mapaInjecaoMapLinha in sfi.CorrecaoInjecaoRPM.AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePorcentagemBack(item.Data.Porcentagem));
                }
            }
            
            

            //Mapa Angulo Injecao RPM
            foreach (var mapaInjecaoMapLinha in sfi.MapaAnguloInjecaoRPM.AsGenericEnumerable())
            {
                foreach (var item in mapaInjecaoMapLinha.AsGenericEnumerable())
                {
                    // Injection angle cells have their own coercion, CoerceAnguloInjecaoBack, and
                    // no axis of their own is written.
                    writer.Write(CoerceAnguloInjecaoBack(item.Data.Angulo));
                }
            }
            

            //Mapa Sonda Lambda
            writer.Write(sfi.MapaSondaMAP.CorrecaoMaxima.Valor);

            // The lambda block is the raw CorrecaoMaxima.Valor followed by the whole array from
            // ConvertMapaSondaBack. The matching CorrecaoMaximaRetira is only written near the
            // end, for versions from VersaoCorrecaoSondaMaxRetira.
            var mapaSondaLambdaLinhasB = ConvertMapaSondaBack<MAP>(sfi.MapaSondaMAP);
            writer.Write(mapaSondaLambdaLinhasB);

            //Correcao Bateria
            foreach (var correcaoBateriaRpmLinha in sfi.CorrecaoInjecaoBateria.AsGenericEnumerable())
            {
                foreach (var item in correcaoBateriaRpmLinha.AsGenericEnumerable())
                {
                    // This is the only map cell coercion in the method that takes versao. The
                    // encoding of battery cells can therefore change with the firmware version
                    // without any layout check here.
                    writer.Write(CoerceCorrecaoBateriaBack(item.Data.Tempo, versao));
                }
            }
            
            

            //Correcao Injecao TPS
            foreach (var injecaoRpmCorreLinha in sfi.CorrecaoInjecaoTPS.AsGenericEnumerable())
            {
                foreach (var item in injecaoRpmCorreLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePorcentagemBack(item.Data.Porcentagem));
                }
            }
            
            

            //Correcao Injecao MAP Sequencial
            foreach (var correcaoInjecaoMapLinha in sfi.CorrecaoInjecaoMAP.AsGenericEnumerable())
            {
                foreach (var item in correcaoInjecaoMapLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePorcentagemBack(item.Data.Porcentagem));
                }
            }
            
            
            //NumCilindros
            writer.Write((byte)0);

            //Mapa Injecao Partida Temperatura
            foreach (var mapaInjecaoPartidaTemperaturaLinha in sfi.MapaInjecaoPartidaTemperatura.AsGenericEnumerable())
            {
                // Cranking injection cells go out here; the temperature axis for this map was
                // written near the top of the method.
                foreach (var item in mapaInjecaoPartidaTemperaturaLinha.AsGenericEnumerable())
                {
                    writer.Write(CoerceTempoInjecaoBack(item.Data.Tempo));
                }
            }
            

            //Mapa Ignicao Partida Temperatura
            foreach (var mapaInjecaoPartidaTemperaturaLinha in sfi.MapaPontoPartidaTemperatura.AsGenericEnumerable())
            {
                // Cranking ignition cells are written with no axis of their own after the cranking
                // injection cells.
                foreach (var item in mapaInjecaoPartidaTemperaturaLinha.AsGenericEnumerable())
                {
                    writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                }
            }
            
            

            // Before VersaoInjecaoRapidaV2, the legacy quick-injection settings are spread over
            // several spots in the stream: here, after the idle enrichment, after the individual
            // lambda corrections and after the high RPM reference. From that version on, all of
            // them are left out and the InjecaoRapidaV2 block near the end is written instead.
            if (versao < VersaoInjecaoRapidaV2)
            {
                writer.Write(CoerceInjecaoRapidaTemperaturaBackToByte(sfi.InjecaoRapida.MotorQuente));
            }
            

            // Fan stage 0 writes its activation and then its deactivation temperature here. Stage
            // 1's pair comes much later, after the open-injector warning, so
            // Eletroventilador.Estagios needs at least two stages.
            writer.Write(CoerceTemperaturaEletroventiladorBackToByte(sfi.Eletroventilador.Estagios[0].TemperaturaAtivacao.Graus));
            NotifyProgress(progress, progressFactory, 20);

            writer.Write(CoerceTemperaturaEletroventiladorBackToByte(sfi.Eletroventilador.Estagios[0].TemperaturaDesativacao.Graus));
            

            writer.Write(sfi.Eletroventilador.Enriquecimento);
            

            writer.Write(CoerceMarchaLentaPartidaBack(sfi.ControleMarchaLenta.TempoAcionamentoPartida));

            

            writer.Write(CoerceMarchaLentaTemperaturaBackToByte(sfi.ControleMarchaLenta.TemperaturaAtivacao));


            // Before 6.0.0-beta.28 the cold idle RPM is written here and again in the throttle
            // block further down, so it appears twice in those layouts. From beta.28 on, only the
            // later copy remains.
            if (versao < "6.0.0-beta.28")
            {
                writer.Write(sfi.BorboletaMarchaLenta.RPMFrio);
            }

            
            writer.Write(sfi.ControleMarchaLenta.IntervaloRetesteRotacao);

            writer.Write(sfi.ControleMarchaLenta.Enriquecimento);
            

            if (versao < VersaoInjecaoRapidaV2)
            {
                writer.Write(CoerceInjecaoRapidaTempoInjecaoBack(sfi.InjecaoRapida.PulsoMaximo));
                writer.Write(sfi.InjecaoRapida.PulsoTotal);
                writer.Write(sfi.InjecaoRapida.RPM);
                writer.Write(sfi.InjecaoRapida.MotorFrio);
            }
            

            // Configuration enums go through dedicated helpers that give their stored codes; they
            // are not cast directly.
            writer.Write(CoerceTipoInjecaoMotorBack(sfi.ConfiguracoesInjecao.TipoInjecaoMotor));
            writer.Write(CoerceModoInjecaoBack(sfi.ConfiguracoesInjecao.ModoInjecao));
            writer.Write(CoercePressaoMaximaTurboBackToByte(sfi.ConfiguracoesInjecao.PressaoMaximaTurbo));

            writer.Write(sfi.ConfiguracoesIgnicao.NumeroCilindros);
            

            //Sequencia de Ignicao
            foreach (var bobinas in sfi.ConfiguracoesIgnicao.SequenciaIgnicao.AsGenericEnumerable())
            {
                // Each row of SequenciaIgnicao becomes one byte. pos starts at 0, and
                // ConvertBackToByte folds in each coil's boolean together with its column index 0,
                // 1, 2 and so on, so the byte depends on column position. Rows are written in
                // enumeration order.
                byte pos = 0;
                int i = 0;
                foreach (var bobina in bobinas.AsGenericEnumerable())
                {
                    ConvertBackToByte(bobina.Data.Value, ref pos, i++);
                }
                writer.Write(pos);
            }
            
            NotifyProgress(progress, progressFactory, 30);

            // From VersaoNovaSequenciaInjecao the injection sequence is packed: a zero byte, one
            // ushort per main sequence row, one ushort per supplementary row, then 95 zero bytes.
            // Older versions write one byte per nozzle cell and no supplementary rows at all.
            if (versao >= VersaoNovaSequenciaInjecao)
            {
                writer.Write((byte)0);

                foreach (var sequencia in sfi.ConfiguracoesInjecao.SequenciaInjecao.AsGenericEnumerable())
                {
                    ushort val = 0;
                    // i starts at 15 and counts down, so the first column of a row is passed index
                    // 15, the second 14, and so on. ConvertBackToUshort folds each boolean into
                    // val by reference.
                    int i = 15;
                    foreach (var bl in sequencia.AsGenericEnumerable())
                    {
                        ConvertBackToUshort(bl.Data.Value, ref val, i);
                        i--;
                    }
                    writer.Write(val);
                }

                foreach (var sequencia in sfi.ConfiguracoesInjecao.SequenciaInjecaoSuplementar.AsGenericEnumerable())
                {
                    ushort val = 0;
                    int i = 15;
                    foreach (var bl in sequencia.AsGenericEnumerable())
                    {
                        ConvertBackToUshort(bl.Data.Value, ref val, i);
                        i--;
                    }
                    writer.Write(val);
                }


                // The 95 zero bytes are written whatever the number of rows. The packed part's
                // size therefore follows the row count, but the padding does not.
                writer.Write(new byte[95]); // 0s
            }
            else
            {
                foreach (var sequencia in sfi.ConfiguracoesInjecao.SequenciaInjecao.AsGenericEnumerable())
                {
                    // The legacy format writes the 1-based column number for each nozzle that is
                    // on and 0 for one that is off. val starts again at 1 for each row and
                    // advances on every cell. Example: a row [off, on, on, off] writes 0, 2, 3, 0.
                    byte val = 1;
                    foreach (var bico in sequencia.AsGenericEnumerable())
                    {
                        if (bico.Data.Value)
                            writer.Write(val);
                        else
                            writer.Write((byte)0);
                        val++;
                    }
                }
            }

            //Selecao Mapa Injecao
            writer.Write(sfi.ConfiguracoesInjecao.SelecaoMapaInjecao.Select(n => n.Value).ToArray());
            
            

            writer.Write(CoerceTempoBack(sfi.ConfiguracoesInjecao.DeadTimeInjetores));

            writer.Write(sfi.CorteDesaceleracao.RotacaoCorteTPS);
            
            writer.Write(CoerceAtrasoCorteTpsBack(sfi.CorteDesaceleracao.AtrasoCorteTPS));

            writer.Write(CoerceMarchaLentaPontoBack(sfi.ControleMarchaLenta.AtuacaoPontoMaximo));

            writer.Write(CoerceDwellInicialBack(sfi.ConfiguracoesIgnicao.DwellInicial));
            writer.Write(CoerceDwellFinalBack(sfi.ConfiguracoesIgnicao.DwellFinal));

            

            writer.Write(CoerceTipoIgnicaoBack(sfi.ConfiguracoesIgnicao.TipoIgnicao));
            


            // CoerceConfiguracoesBack packs several unrelated settings into one byte. It also
            // receives versao, so its bit layout can differ by version. The two input flags come
            // from FuncoesEntrada.IsConectado for the engine and air temperature functions.
            byte configs = CoerceConfiguracoesBack(versao, sfi.ConfiguracoesInjecao.TipoMarchaLenta,
                sfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                sfi.ConfiguracoesIgnicao.SinalIgnicao,
                sfi.MapaSondaMAP.SensorSonda.AtivarCorrecao,
                sfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                sfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                sfi.ComandoVariavel.TipoControle,
                sfi.ConfiguracoesCan.EnviarMedidores,
                sfi.DataloggerConfig.IniciarDataLoggerBurnout);

            writer.Write(configs);
            writer.Write(CoerceJanelaDistribuidorBack(sfi.ConfiguracoesIgnicao.JanelaDistribuidor));

            writer.Write(sfi.ConfiguracoesInjecao.RotacaoMaxima);
            
            // Enums cast straight to byte keep only the low eight bits of their underlying value.
            writer.Write((byte)sfi.ShiftLightControl.ShiftModo);
            

            writer.Write(sfi.ShiftLightControl.ShiftExtra);
            

            writer.Write((byte)sfi.ControleMarchaLenta.MotorPassoModoFuncionamento);
            
            writer.Write(sfi.ControleMarchaLenta.MotorPassoAbrirPartida);
            writer.Write(sfi.ControleMarchaLenta.MotorPassoAbrirLenta);
            NotifyProgress(progress, progressFactory, 40);

            writer.Write(sfi.ControleMarchaLenta.MotorPassoVelocidadeMaxima);

            // The throttle calibration values are written raw, in a fixed order: calibrating flag,
            // direction, then low and high offsets for pedal 1, pedal 2, TPS 1 and TPS 2.
            writer.Write(sfi.CalibracoesBorboleta.CalibrandoBorboleta);
            writer.Write(sfi.CalibracoesBorboleta.SentidoAceleracao);
            writer.Write(sfi.CalibracoesBorboleta.Pedal1OffsetBaixo);
            writer.Write(sfi.CalibracoesBorboleta.Pedal1OffsetAlto);
            writer.Write(sfi.CalibracoesBorboleta.Pedal2OffsetBaixo);
            writer.Write(sfi.CalibracoesBorboleta.Pedal2OffsetAlto);
            writer.Write(sfi.CalibracoesBorboleta.Tps1OffsetBaixo);
            writer.Write(sfi.CalibracoesBorboleta.Tps1OffsetAlto);
            writer.Write(sfi.CalibracoesBorboleta.Tps2OffsetBaixo);
            writer.Write(sfi.CalibracoesBorboleta.Tps2OffsetAlto);
            writer.Write(sfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao);
            writer.Write(sfi.BorboletaConfiguracoesGerais.TempoMaximaRotacao);
            writer.Write((byte)sfi.BorboletaConfiguracoesGerais.ModoFuncionamento);
            writer.Write(sfi.BorboletaMarchaLenta.RPMFrio);
            // The three-argument ConvertBackToUshort overload returns the value to write. It is
            // used with the same 0 and 10 arguments for every idle throttle position and
            // correction in this part.
            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.PosicaoMinimaFrio, 0, 10));

            NotifyProgress(progress, progressFactory, 50);

            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.PosicaoMinimaQuente, 0, 10));
            writer.Write(sfi.BorboletaMarchaLenta.RPMQuente);

            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.PosicaoPartidaFrio, 0, 10));
            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.PosicaoPartidaQuente, 0, 10));
            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.CorrecaoArCondicionado, 0, 10));
            
            
            // Before 6.0.0-beta.28, four idle throttle timing and travel fields sit between the
            // air-conditioning correction and the throttle maps. Newer layouts leave them out, so
            // the maps move up.
            if (versao < "6.0.0-beta.28")
            {
                writer.Write(sfi.BorboletaMarchaLenta.TempoAbertura);
                writer.Write(sfi.BorboletaMarchaLenta.TempoFechamento);
                writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.AberturaMaxima, 0, 10));
                writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.FechamentoMaximo, 0, 10));
            }
            
            
            // SelectMany flattens the throttle TPS map row by row into one array, written in a
            // single call. The idle map on the next lines is treated the same way with
            // ConvertBackToUshort.
            var mapaBorboletaTpsLinhaMaps = sfi.BorboletaConfiguracoesGerais.MapaTPS.AsGenericEnumerable().SelectMany(n => n.AsGenericEnumerable().Select(m => CoerceBorboletaTpsBack(m.Data.Porcentagem))).ToArray();
            writer.Write(mapaBorboletaTpsLinhaMaps);

            var mapaBorboletaRpmLinhaMaps = sfi.BorboletaMarchaLenta.MapaLenta.AsGenericEnumerable().SelectMany(n => n.AsGenericEnumerable().Select(m => ConvertBackToUshort(m.Data.Porcentagem, 0, 10))).ToArray();
            writer.Write(mapaBorboletaRpmLinhaMaps);

            writer.Write(ConvertBackToUshort(sfi.BorboletaMarchaLenta.CorrecaoMotorFrio, 0, 10));
            
            
            

            // LimiteAbertura is set to 98 on the model itself before it is written. The stored
            // value is 98 whatever the model held, and the caller's object keeps 98 after the
            // call.
            sfi.BorboletaConfiguracoesGerais.LimiteAbertura = 98;
            writer.Write(sfi.BorboletaConfiguracoesGerais.LimiteAbertura);
            writer.Write((byte)sfi.BorboletaConfiguracoesGerais.ForcaAtuacao);

            

            writer.Write(sfi.PidSonda.Integral);
            writer.Write(sfi.PidSonda.Derivativo);
            writer.Write(sfi.PidSonda.Frequencia);

            // The zero bytes written throughout with a field name beside them hold slots of the
            // layout that this method does not fill from the model. Each one takes the width of
            // its literal, a byte here.
            writer.Write((byte)0); // EstagioBoosterEbcV2 sfi.EstagioBoosterEbcV2

            NotifyProgress(progress, progressFactory, 60);

            writer.Write(CoerceAjusteDistribuidorBack(sfi.ConfiguracoesIgnicao.AjusteDistribuidor));

            writer.Write(CoerceModoLimitadorRotacaoBack(sfi.LimitadorRotacao.ModoLimitadorRotacao));

            writer.Write((byte)0); //RPM Semi Sequencial Shutdown sfi.ConfiguracoesInjecao.RotacaoSemiSequencial.AcaoShutdown

            writer.Write(sfi.LimitadorRotacao.RotacaoCorte);
            

            // Before 6.0.0-alfa the drag-race cut block sits here; from 6.0.0-alfa it is written
            // in the later 6.0.0-alfa block, with extra fields per stage. ControleRotacao.Estagios
            // needs at least three stages: the RPMs and times of stages 0 to 2 are followed by two
            // zeros, giving five entries in each array.
            if (versao < "6.0.0-alfa") // Antes do Datalogger 6
            {
                writer.Write(sfi.CorteArrancada.RotacaoCorte);
                writer.Write(CoercePontoIgnicaoBack(sfi.CorteArrancada.PontoIgnicao));
                writer.Write(sfi.CorteArrancada.AtivacaoCorrecoes);
                writer.Write(sfi.CorteArrancada.Enriquecimento);

                writer.Write((byte)0); //CorteRpmArrancada sfi.CorteArrancada.CorrecaoInjecao

                writer.Write(new ushort[] 
                {
                    sfi.ControleRotacao.Estagios[0].Rpm,
                    sfi.ControleRotacao.Estagios[1].Rpm,
                    sfi.ControleRotacao.Estagios[2].Rpm,
                    0,
                    0
                }); //CorteRpmArrancada sfi.ControleRotacao.EstagioCorteArrancada[].Rpm

                writer.Write(new byte[]
                {
                    CoerceTempoCorteArracandaBack(sfi.ControleRotacao.Estagios[0].Tempo),
                    CoerceTempoCorteArracandaBack(sfi.ControleRotacao.Estagios[1].Tempo),
                    CoerceTempoCorteArracandaBack(sfi.ControleRotacao.Estagios[2].Tempo),
                    0,
                    0
                }); //CorteRpmArrancada sfi.ControleRotacao.EstagioCorteArrancada[].Tempo

                writer.Write((byte)0); //CorteRpmArrancada sfi.ControleRotacao.ValorPontantoFixo
            }
            

            // AjusteRapidoInjecaoCilindro holds one map per cylinder. The maps are written one
            // after another, each row by row, and the single total adjustment follows them.
            foreach (var ajuste in sfi.AjusteRapidoInjecaoCilindro)
            {
                foreach (var linha in ajuste.AsGenericEnumerable())
                {
                    foreach (var item in linha.AsGenericEnumerable())
                    {
                        writer.Write(CoerceAjusteRapidoBack(item.Data.Porcentagem));
                    }
                }
            }
            
            
            writer.Write(CoerceAjusteRapidoBack(sfi.AjusteRapidoInjecaoTotal.Porcentagem));
            

            // The ignition quick adjustments repeat that shape: every cylinder map row by row
            // through the point coercion, then the total point.
            foreach (var ajuste in sfi.AjusteRapidoIgnicaoCilindro)
            {
                foreach (var linha in ajuste.AsGenericEnumerable())
                {
                    foreach (var item in linha.AsGenericEnumerable())
                    {
                        writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                    }
                }
            }
            
            
            writer.Write(CoercePontoIgnicaoBack(sfi.AjusteRapidoIgnicaoTotal.Ponto));

            // A second packed flag byte mixes injection, trigger wheel, anti-lag, lambda sensor
            // and datalogger settings. SinalIgnicao feeds both this byte and the first packed
            // byte.
            byte configsII = CoerceConfiguracoes2Back(sfi.ConfiguracoesInjecao.TipoMapaInjecao,
                sfi.ConfiguracoesIgnicao.SensorRodaFonica,
                sfi.ConfiguracoesIgnicao.BordaFaseComando,
                sfi.ConfiguracoesIgnicao.TipoSaidaIgnicao,
                sfi.AntiLag.Ativo,
                sfi.MapaSondaMAP.SensorSonda.Choice,
                sfi.DataloggerConfig.IniciarDataLogger,
                sfi.ConfiguracoesIgnicao.SinalIgnicao);

            writer.Write(configsII);

            writer.Write(CoerceAntiLagPressaoMinimaBackToByte(sfi.AntiLag.PressaoMinima));

            writer.Write(sfi.AntiLag.RotacaoMinima);
            NotifyProgress(progress, progressFactory, 70);

            writer.Write(CoerceTempoAntiLagBack(sfi.AntiLag.TempoMaximoAtivacao));

            writer.Write((byte)0); //MapaInjecaoPartida sfi.MapaInjecaoPartidaTPS.sfi.MapaInjecaoPartidaTPS.TipoInjecao

            writer.Write(CoercePontoIgnicaoBack(sfi.AntiLag.PontoIgnicao));
            writer.Write(CoerceInjecaoLagBack(sfi.AntiLag.TempoInjecao));
            writer.Write(sfi.ConfiguracoesIgnicao.AlinhamentoRoda);
            writer.Write(CoerceAlinhamentoPrimeiroDenteBack(sfi.ConfiguracoesIgnicao.AlinhamentoPrimeiroDente));
            

            writer.Write(CoerceFaseComandoBack(sfi.ConfiguracoesIgnicao.FaseComando));

            writer.Write((byte)0); //TipoMealheiro sfi.Mealheiro.SaidaCatalise

            writer.Write(sfi.CheckControl.AvisoExcessoRotacao);
            
            writer.Write(CoerceAvisoExcessoPressaoBack(sfi.CheckControl.AvisoExcessoPressao));

            writer.Write(CoerceAvisoTemperaturaMotorBackToByte(sfi.CheckControl.AvisoTemperaturaMotor));

            writer.Write(sfi.CheckControl.AvisoInjetorAberto);

            // Fan stage 1's activation and deactivation temperatures go out here, using the same
            // coercion as stage 0.
            writer.Write(CoerceTemperaturaEletroventiladorBackToByte(sfi.Eletroventilador.Estagios[1].TemperaturaAtivacao.Graus));

            writer.Write(CoerceTemperaturaEletroventiladorBackToByte(sfi.Eletroventilador.Estagios[1].TemperaturaDesativacao.Graus));

            writer.Write((byte)0); //TipoOpcao10psi sfi.MapaInjecaoTemperaturaArAcaoShutdown

            writer.Write(sfi.CorteAquecimento.RotacaoCorte);
            writer.Write(CoercePontoIgnicaoBack(sfi.Nitro.AtrasoPonto));
            writer.Write(sfi.Nitro.Enriquecimento);

            writer.Write((byte)sfi.Booster.Modo);
            NotifyProgress(progress, progressFactory, 80);
            
            // Booster stages 0 to 2 are written as interleaved triples of pressure, time and RPM,
            // not as three separate arrays.
            writer.Write(CoercePressaoBoosterControlBackToSByte(sfi.Booster.Estagios[0].Pressao));
            writer.Write(CoerceTempoBoosterBack(sfi.Booster.Estagios[0].Tempo));
            writer.Write(sfi.Booster.Estagios[0].RPM);
            writer.Write(CoercePressaoBoosterControlBackToSByte(sfi.Booster.Estagios[1].Pressao));
            writer.Write(CoerceTempoBoosterBack(sfi.Booster.Estagios[1].Tempo));
            writer.Write(sfi.Booster.Estagios[1].RPM);
            writer.Write(CoercePressaoBoosterControlBackToSByte(sfi.Booster.Estagios[2].Pressao));
            writer.Write(CoerceTempoBoosterBack(sfi.Booster.Estagios[2].Tempo));
            writer.Write(sfi.Booster.Estagios[2].RPM);

            writer.Write(sfi.ComandoVariavel.Rotacao);
            writer.Write(sfi.ComandoVariavel.AtivarTPSEm);

            // A third packed byte combines bank 5 output, lambda correction load, nitro
            // activation, RPM sensor edge, traction pressure mode, stage 0 air-conditioning and
            // booster trigger.
            byte configsIII = CoerceConfiguracoes3Back(
                sfi.ConfiguracoesInjecao.SaidaBanca5,
                sfi.ConfiguracoesInjecao.CargaCorrecaoSonda,
                sfi.NitroPwmConfig.AtivacaoNitro,
                sfi.ConfiguracoesIgnicao.BordaSensorRotacao,
                sfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                sfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado,
                sfi.Booster.Acionamento
            );

            writer.Write(configsIII);
            writer.Write(CoerceCorteAquecimenroTempoBack(sfi.CorteAquecimento.TwoStepTempo));

            writer.Write(sfi.Egs.Geral.EgsPorcentagemCorte);
            NotifyProgress(progress, progressFactory, 90);
            
            writer.Write(CoerceCheckControlPressaoOleoDesligaMotorBackToByte(sfi.CheckControl.AlarmePressaoMinimaOleo));

            writer.Write(sfi.CorrecaoInjecaoAposPartida.ManterPor);
            writer.Write(sfi.CorrecaoInjecaoAposPartida.Enriquecimento);

            writer.Write(sfi.ConfiguracoesIgnicao.NumeroDentesFonica);
            writer.Write(sfi.ConfiguracoesIgnicao.NumeroFalhasFonica);
            
            writer.Write((byte)0); //NumRodaFonica sfi.EstagioBoosterEbc.AcaoShutdown

            // Only the first NumEstagiosControleTracaoPonto traction stages are written here,
            // corrections first and then times, as two arrays. Take does not pad, so fewer stages
            // shorten both arrays. Stages past that count go into the block gated by
            // VersaoEstagiosExtrasEgs, which takes up to two of them.
            writer.Write(sfi.ControleTracaoPonto.Estagios.Take(NumEstagiosControleTracaoPonto).Select(n => CoercePontoIgnicaoBack(n.Correcao)).ToArray());
            writer.Write(sfi.ControleTracaoPonto.Estagios.Take(NumEstagiosControleTracaoPonto).Select(n => CoerceTempoControleTracaoPontoBack(n.Tempo)).ToArray());

            writer.Write((byte)0); //TipoTwoStep2 sfi.SaidaTemporizada.Ativacao

            writer.Write(sfi.DataloggerConfig.RPMIniciarDataLogger);
            writer.Write(sfi.ControleTracaoPonto.CorrecaoInjecao);
            writer.Write(sfi.Ebc.ControlePressaoTracao.AtrasoPonto);
            writer.Write(sfi.PidSonda.Proporcional);
            
            writer.Write((byte)0); //AfrMarchaLenta sfi.FuncoesEntrada[].DebounceMAP

            writer.Write(CoercePontoIgnicaoBack(sfi.CorteAquecimento.PontoIgnicao));
            writer.Write(sfi.CorteAquecimento.AtivacaoCorrecoes);

            writer.Write(sfi.CorteAquecimento.Enriquecimento);
            
            byte configsIV = CoerceConfiguracoes4Back(sfi.ConfiguracoesIgnicao.TipoMapaIgnicao,
                sfi.ConfiguracoesIgnicao.SincronismoFase,
                sfi.ConfiguracoesInjecao.SincronismoInjecao,
                sfi.ConfiguracoesIgnicao.TipoMotor,
                sfi.NitroPwmConfig.CargaMapa,
                sfi.ComandoVariavel.CargaMapa,
                sfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado,
                sfi.ComandoVariavel.ModoAcionamento);

            writer.Write(configsIV);

            // One byte is written per output function for every entry in FuncoesSaida, then one
            // byte per input for the first NumEntradas inputs.
            foreach (var saidaFuncao in sfi.FuncoesSaida)
            {
                writer.Write((byte)saidaFuncao.Choice);
            }
            
            foreach (var entradaFuncao in sfi.FuncoesEntrada.Take(NumEntradas))
            {
                writer.Write((byte)entradaFuncao.Choice);
            }
            
            foreach (var entradaCalibrar in sfi.FuncoesEntrada.Take(NumEntradas))
            {
                // Older versions store each input calibration as an unsigned byte clamped to
                // 0..255. From VersaoPressaoExternosAvancados it becomes a signed byte clamped to
                // -128..127. Example: 300 gives 255 in the old format and 127 in the new one,
                // while -5 gives 0 and -5.
                if (versao < VersaoPressaoExternosAvancados)
                {
                    if (entradaCalibrar.Calibracao < 0)
                        writer.Write((byte)0);
                    else if (entradaCalibrar.Calibracao > 255)
                        writer.Write((byte)255);
                    else
                        writer.Write((byte)entradaCalibrar.Calibracao);
                }
                else
                {
                    if (entradaCalibrar.Calibracao < -128)
                        writer.Write((sbyte)-128);
                    else if (entradaCalibrar.Calibracao > 127)
                        writer.Write((sbyte)127);
                    else
                        writer.Write((sbyte)entradaCalibrar.Calibracao);
                }

            }

            writer.Write(sfi.ConfiguracoesInjecao.RotacaoSemiSequencial.Rotacoes);
            writer.Write(sfi.ControleTracaoPonto.Rotacao);
            writer.Write(CoerceModoControleTracaoPontoBack(sfi.ControleTracaoPonto.Modo));
            writer.Write(CoerceTracaoTempoTrocaBack(sfi.ControleTracaoPonto.TempoTroca));
            
            // Before 6.0.0-alfa the two-step TPS comes before the warm-up TPS. Later layouts write
            // the two-step TPS in the 6.0.0-alfa block and put a zero byte after the warm-up TPS
            // instead.
            if (versao < "6.0.0-alfa")
            {
                writer.Write(sfi.CorteArrancada.TpsTwoStep);
            }
            writer.Write(sfi.CorteAquecimento.TPS);
            if (versao >= "6.0.0-alfa")
            {
                writer.Write((byte)0); //Reserva SFI sfi.SaidaTemporizada2.Duracao
            }

            // The throttle-by-wire packed value depends on versao, the idle mode, the limiter RPM
            // and the air-conditioning correction.
            writer.Write(CoerceConfiguracoesBeBack(
                versao,
                sfi.BorboletaMarchaLenta.Modo,
                sfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao,
                sfi.BorboletaMarchaLenta.CorrecaoArCondicionado));

            writer.Write(CoerceComandoVariavelFrequenciaBack(sfi.ComandoVariavel.Frequencia));
            writer.Write(sfi.PrimeiroPulsoPartida.Value);

            writer.Write(sfi.BorboletaMarchaLenta.EnriquecimentoArCondicionado);
            writer.Write(sfi.BorboletaMarchaLenta.TPSDesativaArCondicionado);
            writer.Write(sfi.ConfiguracoesSensorVelocidade.NumeroDentesRodaLivre);
            writer.Write((byte)0); //PrimeiraReserva Sequencial Borboleta

            writer.Write(CoerceComprimentoBack(sfi.ConfiguracoesSensorVelocidade.DiametroRodaLivre));
            writer.Write(CoerceRelacaoBack(sfi.ConfiguracoesSensorVelocidade.RelacaoDiferencial));
            // Gear ratios and unlock speeds are written for the first NumMarchas gears, as two
            // arrays. Ratios of further gears are written, padded, in a later 7.4.0-alpha block.
            writer.Write(sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Take(NumMarchas).Select(n => CoerceRelacaoBack(n.Relacao)).ToArray());
            writer.Write(sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Take(NumMarchas).Select(n => CoerceVelocidadeDestracaoMarchaBackToUshort(n.Destracao)).ToArray());
            writer.Write(sfi.TpsInjecaoPartida.Value);
            writer.Write(sfi.ControleMarchaLenta.TpsMotorPasso);
            writer.Write(sfi.ConfiguracoesInjecao.SelecaoMapaSuplementar.Value);

            //BicoSequentialSupplementar
            byte[] ps = new byte[NumInjetoresSumplementares];
            foreach (var tr in sfi.ConfiguracoesInjecao.SequenciaInjecaoSuplementar.AsGenericEnumerable())
            {
                // For each supplementary row, the first enabled column is stored as a 0-based
                // column number at the slot for the row's 1-based number. Rows with no enabled
                // column, or numbered above NumInjetoresSumplementares, leave their slot at 0.
                // Example: row 2 whose first enabled cell is in column 3 sets ps[1] to 2.
                var bico = tr.AsGenericEnumerable().FirstOrDefault(n => n.Data.Value);
                if (bico != null && tr.Linha.Numero <= NumInjetoresSumplementares)
                {
                    ps[tr.Linha.Numero - 1] = (byte)(bico.Carga.Numero - 1);
                }
            }
            writer.Write(ps);

            writer.Write(sfi.CorteArrancada.RotacaoPonto);
            writer.Write(sfi.LimitadorRotacao.RotacaoPonto);
            writer.Write(sfi.CorteAquecimento.RotacaoPonto);

            // Ignition retard values are multiplied by ten and cast to ushort, which drops any
            // fraction left after scaling: 2.5 becomes 25, and 2.57 also becomes 25.
            writer.Write((ushort)(sfi.CorteArrancada.AtrasoPonto * 10));
            writer.Write((ushort)(sfi.LimitadorRotacao.AtrasoPonto * 10));
            writer.Write((ushort)(sfi.CorteAquecimento.AtrasoPonto * 10));

            writer.Write(sfi.CorteArrancada.PorcentagemCorte);
            writer.Write(sfi.LimitadorRotacao.PorcentagemCorte);
            writer.Write(sfi.CorteAquecimento.PorcentagemCorte);
            // Both ignition reference voltages are turned into percentages of TensaoReferencia by
            // the same helper; the high RPM reference later in the method uses it too.
            writer.Write(CoerceTensaoPorcentagemBack(sfi.ConfiguracoesIgnicao.TensaoRefRpm, TensaoReferencia));
            writer.Write(CoerceTensaoPorcentagemBack(sfi.ConfiguracoesIgnicao.TensaoRefFase, TensaoReferencia));

            writer.Write((byte)sfi.Egs.Geral.TipoAtuacao);
            writer.Write(CoerceEgsSensibilidadeBack(sfi.Egs.Geral.SensibilidadeStrainGage));
            writer.Write(CoerceEgsForcaAtuacaoBack(sfi.Egs.Geral.ForcaAtuacao));
            writer.Write(CoerceEgsForcaAtuacaoBack(sfi.Egs.Geral.ForcaAtuacaoAbaixo));

            
            writer.Write(sfi.Egs.Geral.ConfiguracoesMarchas.Take(NumEstagiosEgs).Select(n => CoerceTempoEgsBack(n.TempoCorte)).ToArray());
            writer.Write(sfi.Egs.Geral.ConfiguracoesMarchas.Take(NumEstagiosEgs).Select(n => CoerceTempoEgsBack(n.TempoRearme)).ToArray());
            writer.Write(sfi.Egs.Geral.ConfiguracoesMarchas.Take(NumEstagiosEgs).Select(n => n.RotacaoMinima).ToArray());

            writer.Write((byte)sfi.Ebc.ControleBooster.Configuracao);
            writer.Write((byte)0);
            
            // The EBC flag byte and the parachute trigger value both take versao, so their
            // encoding can change with the firmware version.
            writer.Write(CoerceEbcConfiguracoes(
                sfi.Ebc.AcionamentoParaquedas.AcionamentoApos,
                sfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                sfi.Ebc.ConfiguracaoBooster.IniciarDataLogger,
                sfi.Ebc.ControleFreio.AtivarSaida,
                sfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                sfi.Ebc.ControlePressaoTracao.TipoControle,
                versao));

            writer.Write(CoerceParaquedasAcionamentoAposBack(sfi.Ebc.AcionamentoParaquedas.AcionamentoApos, versao));

            writer.Write((byte)0); //Reserva Calibração Atuadores sfi.Ebc.CalibracaoAtuadores

            writer.Write(CoerceVelocidadeBackToUshort(sfi.Ebc.AcionamentoParaquedas.AcionarAcima));
            writer.Write(sfi.Ebc.ConfiguracaoBooster.TpsMinimo);
            writer.Write(CoerceEbcPressaoBackToSByte(sfi.Ebc.FuncaoBurnOut.PressaoBurnOut, 10));

            // ControleBooster.Estagios is written in full as several arrays, so the stage count
            // sets each array's length. Initial pressures come first, then two-step pressure and
            // initial pressure, then final pressures and the increase. Times, RPMs and speeds
            // follow later.
            writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n => CoerceEbcPressaoBackToShort(n.PressaoInicial)).ToArray());
            writer.Write(CoerceEbcPressaoBackToShort(sfi.Ebc.ControleBooster.PressaoTwoStep));
            writer.Write(sfi.Ebc.ControleBooster.PressaoInicial);
            writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n => CoerceEbcPressaoBackToShort(n.PressaoFinal)).ToArray());
            writer.Write(CoerceEbcPressaoBackToShort(sfi.Ebc.ControleBooster.AumentaPressao));

            writer.Write(sfi.Ebc.ControlePressaoTracao.CorrecaoInjecao);

            writer.Write((byte)0); //TipoCorrecaoMarchaLenta sfi.MarchaLentaBE

            writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n => CoerceTempoBoosterBack(n.Tempo)).ToArray());
            writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n => n.Rpm).ToArray());
            writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n => n.Velocidade).ToArray());
            writer.Write(sfi.Ebc.ConfiguracaoBooster.TempoDesarme);
            
            writer.Write((byte)0); //SelecaoMapaInjecaoSuplementar sfi.Egs.Geral.ConfiguracoesMarchas[].RotacaoMaxima

            writer.Write(sfi.Ebc.ControlePressaoTracao.VelocidadeMinima);
            writer.Write(sfi.Ebc.ControlePressaoTracao.DiferencaMinima);
            writer.Write(sfi.Ebc.ControlePressaoTracao.DiferencaMaxima);
            writer.Write(CoerceEbcPressaoBackToUShort(sfi.Ebc.ControlePressaoTracao.QuedaPressao));
            writer.Write(CoerceEbcPressaoBackToUShort(sfi.Ebc.ControlePressaoTracao.PressaoAdicional));

            // Mapa Defasagem
            writer.Write(ConvertMapaDefasagemBack<MAP, RPM>(sfi.MapaDefasagemMap));
            var mapaDefasagemMapLinha = sfi.MapaDefasagemMap.AsGenericEnumerable().Select(n => n.Linha);
            var linhaDefasagemMap = mapaDefasagemMapLinha.Select(n => CoerceRotacaoBack(n.Rotacoes)).ToArray();

            writer.Write(linhaDefasagemMap);

            var mapaDefasagemTps = sfi.MapaDefasagemTps.AsGenericEnumerable().First().AsGenericEnumerable().Select(n => n.Carga);
            var mapaDefasagemTpsB = mapaDefasagemTps.Select(n => CoerceTpsBack(n.Porcentagem)).ToArray();

            writer.Write(mapaDefasagemTpsB);

            var mapaDefasagemMap = sfi.MapaDefasagemMap.AsGenericEnumerable().First().AsGenericEnumerable().Select(n => n.Carga);
            var mapaDefasagemMapB = mapaDefasagemMap.Select(n => CoerceEscalaPressaoBackToShort(n.Pressao)).ToArray();

            writer.Write(mapaDefasagemMapB);

            writer.Write(CoerceNitroTemperaturaMinimaBackToByte(sfi.NitroPwmConfig.MinTempMotor));
            writer.Write(CoerceNitroPressaoMinimaBackToByte(sfi.NitroPwmConfig.MinPressaoComb));

            if (versao < "6.0.0-alfa")
            {
                writer.Write(sfi.NitroPwmConfig.PorcentagemTwoStep);
            }

            //   Delay Tempo Nitro (Ativação 2 degraus)
            foreach (var linha in sfi.CorrecaoInjecaoNitro.AsGenericEnumerable())
            {
                // The nitro correction map writes its cells raw (Data.Valor), row by row. For
                // versions before 6.0.0-alfa a zero byte follows. Then come the raw row axis and
                // the raw column axis from the first row, with no coercion applied.
                foreach (var item in linha.AsGenericEnumerable())
                {
                    writer.Write(item.Data.Valor);
                }
            }
            

            if (versao < "6.0.0-alfa")
            {
                writer.Write((byte)0); //CorteRpmArrancada sfi.NitroPorcentagem[].PorcentagemNitro
            }

            //   Delay Tempo Nitro (Ativação 2 degraus)
            foreach (var linha in sfi.CorrecaoInjecaoNitro.AsGenericEnumerable())
            {
                writer.Write(linha.Linha.Rotacoes);
            }

            //   Delay Tempo Nitro (Ativação 2 degraus)
            foreach (var item in sfi.CorrecaoInjecaoNitro.AsGenericEnumerable().First().AsGenericEnumerable())
            {
                writer.Write(item.Carga.Valor);
            }

            writer.Write(CoerceDelayNitroBack(sfi.NitroPwmConfig.DelayNitro));

            writer.Write((byte)0); //NitroPorcentagemTempoAntesOpened

            writer.Write(CoerceComprimentoBack(sfi.ConfiguracoesSensorVelocidade.DiametroRodaTracao));
            
            writer.Write((byte)sfi.ConfiguracoesCan.TipoPainelCan);

            // The sensitivity is stored one lower than the model value, so a model value of 1 is
            // written as 0.
            writer.Write((byte)(sfi.ConfiguracoesIgnicao.SensibilidadeSensorRotacao - 1));
            
            //Pressao MAX INJETORAS
            byte[] pr = new byte[NumEntradas];
            for (int i = 0; i < NumEntradas; i++)
            {
                var entr = sfi.FuncoesEntrada[i];
                // Preset options write their nominal pressure of 10, 14 or 17, and any other
                // option writes PressaoMaxima. The continue in the Spi10 case moves to the next
                // input just as break would, since nothing follows the switch. FuncoesEntrada
                // needs at least NumEntradas entries.
                switch (entr.PressaoMaximaOption)
                {
                    case PressaoOption.Spi10:
                        pr[i] = 10;
                                    continue;
                    case PressaoOption.Spi14:
                        pr[i] = 14;
                        break;
                    case PressaoOption.Spi17:
                        pr[i] = 17;
                        break;
                    default:
                        pr[i] = entr.PressaoMaxima;
                        break;
                }
            }
            writer.Write(pr);

            writer.Write(sfi.CorteAquecimento.LimitadorRotacao);
            writer.Write(CoerceNitroPwmFrequenciaBack(sfi.NitroPwmConfig.Frequencia));
            
            writer.Write((byte)0); //FuncaoEntradaOptionH SaidaTemporizada sfi.SaidaTemporizada.Automotivo

            writer.Write(sfi.CheckControl.RotacaoModoSeguranca);
            writer.Write(sfi.CheckControl.RotacaoMinimaOleo);
            writer.Write(CoerceAlarmePressaoMinimaCombustivelBackToByte(sfi.CheckControl.PressaoMinimaCombustivel));
            
            // The alarm action settings are written raw, one after another in a fixed order.
            writer.Write(sfi.CheckControl.AcaoAlarmePressaoCombustivel);
            writer.Write(sfi.CheckControl.AcaoAlarmeExcessoPressao);
            writer.Write(sfi.CheckControl.AcaoAlarmeExcessoTemperaturaMotor);
            writer.Write(sfi.CheckControl.AcaoAlarmeInjetorAberto);
            writer.Write(sfi.CheckControl.AcaoAlarmePressaoMinimaOleo);
            writer.Write(sfi.CheckControl.AcaoAlarmeFaltaFase);
            writer.Write(sfi.CheckControl.AcaoAlarmeExcessoRotacao);

            // Shift light RPMs are written for every stage in the collection, so the array length
            // follows the stage count.
            writer.Write(sfi.ShiftLightControl.Estagios.Select(n => n.Rotacao).ToArray()); // Shiftlight

            writer.Write(sfi.ConfiguracoesSensorVelocidade.NumeroDentesRodaTracao);

            writer.Write((byte)0); //EntradasInutilizadas sfi.FuncoesEntrada[].IsEntradaUtilizada

            // Before 6.0.0-alfa the three-step and post-two-step settings sit here. From
            // 6.0.0-alfa the same three-step fields are written in the 6.0.0-alfa block, and the
            // post-two-step correction changes from a signed byte to a ushort.
            if (versao < "6.0.0-alfa")
            {
                writer.Write(sfi.ThreeStep.RotacaoCorteThreeStep);
                writer.Write(CoercePontoIgnicaoBack(sfi.ThreeStep.PontoIgnicaoThreeStep));
                writer.Write(sfi.ThreeStep.EnriquecimentoThreeStep);

                writer.Write((byte)0); //NovaOpcaoPressao Velocidade Destravada sfi.VelocidadeDestravada

                writer.Write(CoercePressaoAlvoThreeStepBackToShort(sfi.ThreeStep.PressaoAlvoThreeStep));

                writer.Write((sbyte)sfi.CorrecaoAposTwoStep.PosTwoStepCorrecaoInjecao);
                writer.Write(sfi.CorrecaoAposTwoStep.PosTwoStepTempo);
            }
            

            // The sensor tables go into a 3-D short array indexed by table, then row (0 for
            // voltage, 1 for temperature), then column, and the whole array is written in one
            // call. TabelasSensoresTemperatura needs NumTabelasSensoresTemperatura tables of
            // NumColunasTabelaSensorTemperatura points each.
            var tabelaSensorTemperatura = new short[NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura, NumColunasTabelaSensorTemperatura];
            for (int k = 0; k < NumTabelasSensoresTemperatura; k++)
            {
                for (int l = 0; l < NumColunasTabelaSensorTemperatura; l++)
                {
                    tabelaSensorTemperatura[k, 0, l] = CoerceVoltagemTabelasSensoresBack(sfi.TabelasSensoresTemperatura[k][l].Valor1);
                    tabelaSensorTemperatura[k, 1, l] = CoerceTemperaturaTabelasSensoresBackToShort(sfi.TabelasSensoresTemperatura[k][l].Valor2);
                }
            }
            writer.Write(tabelaSensorTemperatura);

            // Bit j is set when input j is marked shared and its function is listed in
            // EntradasCompartilhadas. Example: inputs 0 and 3 qualifying give binary 1001, written
            // as 9. Unlike most input loops, this one walks every input, and only bits 0 to 15
            // survive the ushort cast.
            ushort pullUp = 0;
            for (int j = 0; j < sfi.FuncoesEntrada.Count; j++)
            {
                var entr = sfi.FuncoesEntrada[j];

                if (entr.Compartilhado && EntradasCompartilhadas.Contains(entr.Choice))
                    pullUp = (ushort)(pullUp | (1 << j));
            }
            writer.Write(pullUp);
            

            // Exactly eight individual lambda corrections are written as bytes. Their channel
            // numbers follow as a second run of eight bytes after the timed-output settings.
            for (int i = 0; i < 8; i++)
            {
                writer.Write((byte)sfi.CorrecaoIndividualSonda[i].CorrecaoIndividual);
            }

            if (versao < VersaoInjecaoRapidaV2)
            {
                writer.Write(CoerceTempoInjecaoRapidaBack(sfi.InjecaoRapida.TempoInjecaoRapida));
                writer.Write(sfi.InjecaoRapida.VariacaoCargaRapida);
            }

            // Each input's name goes out through GetCoercedNome, for every entry in FuncoesEntrada
            // rather than only the first NumEntradas.
            foreach (var entradaFuncao in sfi.FuncoesEntrada)
            {
                writer.WriteString(entradaFuncao.GetCoercedNome());
            }

            if (versao < "6.0.0-alfa")
            {
                writer.Write(CoerceDesligarMotorAposTwoStepBack(sfi.CorteSegurancaAposTwoStep.DesligarMotorAposTwoStep));
                writer.Write((byte)0); //TempoRPMInjecao Two Step Safety sfi.CorteSegurancaAposTwoStep.TempoRPMInjecao
            }

            writer.Write(CoerceTempoCalibracaoAtuadoresBack(sfi.Ebc.CalibracaoAtuadores.PulsoInjecaoMaximo));
            writer.Write(CoerceTempoCalibracaoAtuadoresBack(sfi.Ebc.CalibracaoAtuadores.PulsoInjecaoMinimo));
            writer.Write(CoerceTempoCalibracaoAtuadoresBack(sfi.Ebc.CalibracaoAtuadores.PulsoAlivioMaximo));
            writer.Write(CoerceTempoCalibracaoAtuadoresBack(sfi.Ebc.CalibracaoAtuadores.PulsoAlivioMinimo));

            //Datalogger 4ch Medidor
            int count = 0;
            // The datalogger slots are filled in three passes. First come enabled channels that
            // versao supports, in list order, with their frequency; then disabled channels with
            // frequency 0; then 255 in both arrays for any slots left. Example with four slots, A
            // enabled, B disabled, C enabled but newer than versao: meters A, B, 255, 255 and
            // frequencies fA, 0, 255, 255.
            byte[] medidores = new byte[NumConfigCanaisDatalogger];
            byte[] frequencias = new byte[NumConfigCanaisDatalogger];

            foreach (var frequenciaCanalItem in sfi.FrequenciaCanais)
            {
                if (count >= NumConfigCanaisDatalogger)
                    break;
                if (frequenciaCanalItem.IsEnabled && versao >= frequenciaCanalItem.MinVersion)
                {   
                    medidores[count] = (byte)frequenciaCanalItem.Medidor;
                    frequencias[count] = (byte)frequenciaCanalItem.Frequencia;
                    count++;
                }
            }

            // The second pass stops as soon as the slots are full, so disabled channels late in
            // the list can be left out.
            for (var i = 0; i < sfi.FrequenciaCanais.Count && count < NumConfigCanaisDatalogger; i++)
            {
                var frequenciaCanalItem = sfi.FrequenciaCanais[i];
                if (!frequenciaCanalItem.IsEnabled)
                {
                    medidores[count] = (byte)frequenciaCanalItem.Medidor;
                    frequencias[count] = 0;
                    count++;
                }
            }

            for (; count < NumConfigCanaisDatalogger; count++)
            {
                medidores[count] = 255;
                frequencias[count] = 255;
            }

            writer.Write(medidores);
            writer.Write(frequencias);

            writer.Write(CoerceTensaoPorcentagemBack(sfi.ConfiguracoesIgnicao.TensaoRefRpmAlta, TensaoReferencia));

            // The last legacy quick-injection fields: a zero placeholder, the intermediate RPM and
            // the intermediate pulse.
            if (versao < VersaoInjecaoRapidaV2)
            {
                writer.Write((byte)0);//TemperaturaBooster sfi.Booster.TemperaturaBooster.Temperatura
                writer.Write(sfi.InjecaoRapida.RotacaoIntermediaria);
                writer.Write(CoerceInjecaoRapidaTempoInjecaoBack(sfi.InjecaoRapida.PulsoIntermediario));
            }

            writer.Write(sfi.NitroPwmConfig.PorcentagemNitroMarchas.Select(n => n.Value).ToArray());

            // A fifth packed byte gathers nitro-per-gear, the three load-reduction triggers,
            // advanced drag cut, start-stop mode, speed control activation and multiple teeth.
            var configsV = CoerceConfiguracoes5Back(
                sfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                sfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                sfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                sfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                sfi.CorteArrancada.ModoAvancado,
                sfi.StartStop.Modo,
                sfi.ControleVelocidade.Ativacao,
                sfi.ConfiguracoesIgnicao.MultiplosDentes);

            writer.Write(configsV);

            writer.Write(CoerceAcionamentoMAPBack(sfi.AcionamentoMAP.ValorMAP));

            writer.Write((byte)sfi.SaidaTemporizada.SaidaTemporizadaOption);

            writer.Write(CoerceTemposSaidaTemporizadaBack(sfi.SaidaTemporizada.Delay));
            writer.Write(CoerceTemposSaidaTemporizadaBack(sfi.SaidaTemporizada.Duracao));

            writer.Write(sfi.LimitadorRotacao.CorrecaoInjecao);
            
            writer.Write((byte)0); //BoosterControlV4 sfi.Booster.Tempo

            for (int i = 0; i < 8; i++)
            {
                writer.Write((byte)sfi.CorrecaoIndividualSonda[i].CanalCorrecaoIndividual);
            }

            writer.Write(CoerceCheckControlPressaoOleoDesligaMotorBackToByte(sfi.CheckControl.AlarmePressaoMinimaOleoSRpm));
            
            writer.Write((byte)0);//SensorMapV4 sfi.administrativo.SensorMap

            // From 6.0.0-alfa the three-step, two-step, drag cut and RPM control settings are
            // written here instead of at their earlier spots, and the post-two-step correction is
            // cast to ushort. Each of the NumEstagiosCorteArrancadaRpm stages is a record of time
            // (V2 coercion), RPM, RPM before, ignition point, enrichment and cut percentage.
            if (versao >= "6.0.0-alfa")
            {
                writer.Write(sfi.ThreeStep.RotacaoCorteThreeStep);
                writer.Write(CoercePontoIgnicaoBack(sfi.ThreeStep.PontoIgnicaoThreeStep));
                writer.Write(sfi.ThreeStep.EnriquecimentoThreeStep);

                writer.Write((byte)0); //NovaOpcaoPressao Velocidade Destravada sfi.VelocidadeDestravada

                writer.Write(CoercePressaoAlvoThreeStepBackToShort(sfi.ThreeStep.PressaoAlvoThreeStep));

                writer.Write(sfi.CorteArrancada.PorcentagemNitroTwoStep);
                writer.Write((byte)0); // Carga Altitude sfi.CompensadorAltitudeBaro.Carga
                writer.Write(sfi.ControleRotacao.RpmInicial); // Rpm Inicial Controle de Rotacao

                writer.Write(sfi.CorrecaoAposTwoStep.PosTwoStepTempo);
                writer.Write((byte)0); //ModoFalhaFonica
                writer.Write((ushort)sfi.CorrecaoAposTwoStep.PosTwoStepCorrecaoInjecao);

                writer.Write(sfi.CorteArrancada.TpsTwoStep);
                writer.Write(CoerceDesligarMotorAposTwoStepBack(sfi.CorteSegurancaAposTwoStep.DesligarMotorAposTwoStep));
                writer.Write(sfi.CorteArrancada.RotacaoCorte);
                
                writer.Write(CoercePontoIgnicaoBack(sfi.CorteArrancada.PontoIgnicao));
                writer.Write(sfi.CorteArrancada.Enriquecimento);
                
                writer.Write((byte)0); //CorteRpmArrancada sfi.CorteArrancada.CorrecaoInjecao
                
                writer.Write(sfi.CorteArrancada.AtivacaoCorrecoes);
                
                for (int i = 0; i < NumEstagiosCorteArrancadaRpm; i++)
                {
                    writer.Write(CoerceTempoCorteArracandaBackV2(sfi.ControleRotacao.Estagios[i].Tempo));
                    writer.Write(sfi.ControleRotacao.Estagios[i].Rpm);
                    writer.Write(sfi.ControleRotacao.Estagios[i].RpmAntes);
                    writer.Write(CoercePontoIgnicaoBack(sfi.ControleRotacao.Estagios[i].Ponto));
                    writer.Write(sfi.ControleRotacao.Estagios[i].Enriquecimento);
                    writer.Write(sfi.ControleRotacao.Estagios[i].PorcentagemCorte);
                }

                // Within the 6.0.0-alfa block, the two-step cut percentage, a zero byte and the
                // lambda target are added only from VersaoInjecaoRapidaV2.
                if (versao >= VersaoInjecaoRapidaV2)
                {
                    writer.Write(sfi.CorteArrancada.PorcentagemCorteTwoStep);
                    writer.Write((byte)0); //TemperaturaBooster sfi.Booster.TemperaturaBooster.Temperatura
                    writer.Write(CoerceSondaMapaBackToUshort(sfi.CorteArrancada.SondaAlvo));
                }
                
            }

            writer.Write(sfi.DebitoCombustivel.DebitoRpmMaximo);
            writer.Write(sfi.DebitoCombustivel.DebitoVariacaoCarga);
            writer.Write(sfi.DebitoCombustivel.DebitoPorcentagem);
            writer.Write(CoerceTempoInjecaoRapidaBack(sfi.DebitoCombustivel.DebitoTempo));

            writer.Write((byte)0); //AntiTravamentoVelocidade sfi.AntiTravamentoVelocidade
            
            if (versao < "6.0.0-beta.28")
            {
                // This placeholder is a ushort, so it takes two bytes in layouts before
                // 6.0.0-beta.28.
                writer.Write((ushort)0); //BackupSuporte sfi.BackupSuporte
            }

            writer.Write(sfi.ControleMarchaLenta.RpmArCondicionado);
            writer.Write(CoerceEstagioMarchaLentaTemperaturaToShort(sfi.BorboletaMarchaLenta.TemperaturaMotorFrio));
            writer.Write(CoerceEstagioMarchaLentaTemperaturaToShort(sfi.BorboletaMarchaLenta.TemperaturaMotorQuente));
            writer.Write(sfi.LimitadorRotacao.PreCorteLimitadorRpm);
            writer.Write(CoercePreCorteLimitadorTempoBack(sfi.LimitadorRotacao.PreCorteLimitadorTempo));

            writer.Write((byte)0); //CorrecaoPressaoSensorRpm sfi.MapaPressao.CorrecaoPressaoSensorRpm

            writer.Write(CoerceEbcControleFreioAtivarTempoBack(sfi.Ebc.ControleFreio.AtivarFreio));

            writer.Write(sfi.ControleMarchaLenta.MotorPassoPosicaoInicial);

            writer.Write(CoerceAntiLagTpsBack(sfi.AntiLag.AntiLagTpsAtivacao));

            // From 6.0.0-beta.28 each speed control stage is written as a record of speed, time,
            // ignition point, speed before, cut percentage and correction.
            // ControleVelocidade.Estagios needs NumEstagiosControleVelocidade stages.
            if (versao >= "6.0.0-beta.28")
            {
                for (int i = 0; i < NumEstagiosControleVelocidade; i++)
                {
                    writer.Write(CoerceVelocidadeCtrlVelBackToUshort(sfi.ControleVelocidade.Estagios[i].Velocidade));
                    writer.Write(CoerceTempoControleVelocBack(sfi.ControleVelocidade.Estagios[i].Tempo));
                    writer.Write(CoercePontoIgnicaoBack(sfi.ControleVelocidade.Estagios[i].Ponto));
                    writer.Write(CoerceVelocidadeCtrlVelBackToUshort(sfi.ControleVelocidade.Estagios[i].VelocidadeAntes));
                    writer.Write(sfi.ControleVelocidade.Estagios[i].PorcentagemCorte);
                    writer.Write(sfi.ControleVelocidade.Estagios[i].Correcao);
                }
            }

            writer.Write(CoerceGanhosBorboletaBack(sfi.BorboletaConfiguracoesGerais.Kp));
            writer.Write(CoerceGanhosBorboletaBack(sfi.BorboletaConfiguracoesGerais.Ki));
            writer.Write(CoerceGanhosBorboletaBack(sfi.BorboletaConfiguracoesGerais.Kd));

            writer.Write(CoerceSondaMapaBackToUshort(sfi.CorteAquecimento.SondaAlvo));

            // The V2 quick-injection block writes the shared load variation and maximum pulse.
            // Then come the cold profile and the hot profile, each with temperature, a zero byte,
            // initial and intermediate pulses, intermediate and maximum RPM, and time, with one
            // more zero byte between the profiles.
            if (versao >= VersaoInjecaoRapidaV2)
            {
                writer.Write(sfi.InjecaoRapidaV2.VariacaoCargaRapida);
                writer.Write(sfi.InjecaoRapidaV2.PulsoMaximo);

                writer.Write(CoerceInjecaoRapidaTemperaturaBackToByte(sfi.InjecaoRapidaV2.Frio.Temperatura));
                writer.Write((byte)0); //EnchimentoPartida4
                writer.Write(CoerceInjecaoRapidaTempoInjecaoV2Back(sfi.InjecaoRapidaV2.Frio.PulsoInicial));
                writer.Write(CoerceInjecaoRapidaTempoInjecaoV2Back(sfi.InjecaoRapidaV2.Frio.PulsoIntermediario));

                writer.Write(sfi.InjecaoRapidaV2.Frio.RotacaoIntermediaria);
                writer.Write(sfi.InjecaoRapidaV2.Frio.RotacaoMaxima);
                writer.Write(CoerceTempoInjecaoRapidaBack(sfi.InjecaoRapidaV2.Frio.TempoInjecaoRapida));
                writer.Write((byte)0); //OpcoesBloDoB3
                writer.Write(CoerceInjecaoRapidaTemperaturaBackToByte(sfi.InjecaoRapidaV2.Quente.Temperatura));
                writer.Write((byte)0); //Reservado
                writer.Write(CoerceInjecaoRapidaTempoInjecaoV2Back(sfi.InjecaoRapidaV2.Quente.PulsoInicial));
                writer.Write(CoerceInjecaoRapidaTempoInjecaoV2Back(sfi.InjecaoRapidaV2.Quente.PulsoIntermediario));
                writer.Write(sfi.InjecaoRapidaV2.Quente.RotacaoIntermediaria);
                writer.Write(sfi.InjecaoRapidaV2.Quente.RotacaoMaxima);
                writer.Write(CoerceTempoInjecaoRapidaBack(sfi.InjecaoRapidaV2.Quente.TempoInjecaoRapida));
            }

            // The traction speed factor and its speed are each preceded by a zero byte.
            if (versao >= VersaoFatorVelocidade)
            {
                writer.Write((byte)0); //PrimeiroBakupReservaFatorVelocidade sfi.PrimeiroBakupReservaFatorVelocidade
                writer.Write(CoerceFatorVelocidadeTracaoBack(sfi.ConfiguracoesSensorVelocidade.FatorRodaTracao));
                writer.Write((byte)0); //SegundoBackupReservaFatorVelocidade sfi.SegundoBackupReservaFatorVelocidade
                writer.Write(CoerceVelocidadeFatorVelocidadeTracaoBack(sfi.ConfiguracoesSensorVelocidade.VelocidadeFatorRodaTracao));
            }

            // The timed-output targets and the check-control delays use the same 6.1.0-beta.5
            // check in two separate blocks, so both are present or both absent, with the
            // timed-output targets first.
            if (versao >= "6.1.0-beta.5")
            {
                writer.Write(CoerceTpsBack(sfi.SaidaTemporizada.AlvoTps));
                writer.Write(CoerceEscalaPressaoBackToShort(sfi.SaidaTemporizada.AlvoMap));
                writer.Write(CoerceTempo100MsBack(sfi.SaidaTemporizada.AlvoTempo));
            }

            if (versao >= "6.1.0-beta.5")
            {
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayPressaoMinimaOleo));
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayPressaoMinimaOleoSRpm));
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayPressaoMinimaOleoPartida));
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayPressaoMinimaCombustivel));
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayExcessoTemperaturaMotor));
                writer.Write(CoerceTempo100MsBack(sfi.CheckControl.DelayExcessoPressao));
            }

            if (versao >= VersaoEstagioEgsEbc)
            {
                // The model numbers EBC stage EGS gears from 1 and the image from 0, so gear 1 is
                // written as 0.
                writer.Write(sfi.Ebc.ControleBooster.Estagios.Select(n=> (byte)(n.EstagioEgs - 1)).ToArray());
            }

            if (versao >= VersaoControleVelocidadeModo)
            {
                writer.Write((byte)sfi.ControleVelocidade.Modo);
            }

            if (versao >= VersaoCorrecaoSondaMaxRetira)
            {
                writer.Write(sfi.MapaSondaMAP.CorrecaoMaximaRetira.Valor);
            }

            if (versao >= VersaoAcionamentoParaquedasV2)
            {
                writer.Write(CoerceTpsBack(sfi.Ebc.AcionamentoParaquedas.AlvoTps));
                writer.Write(CoerceEscalaPressaoBackToShort(sfi.Ebc.AcionamentoParaquedas.AlvoMap));
                writer.Write(CoerceTempo100MsBack(sfi.Ebc.AcionamentoParaquedas.AlvoTempo));
                writer.Write(CoerceTemposSaidaTemporizadaBack(sfi.Ebc.AcionamentoParaquedas.Duracao));
            }

            if (versao >= VersaoCorteSegurancaV2)
            {
                writer.Write(CoerceTpsBack(sfi.CorteSegurancaAposTwoStep.AlvoTps));
                writer.Write(CoerceEscalaPressaoBackToShort(sfi.CorteSegurancaAposTwoStep.AlvoMap));
                writer.Write(CoerceTempo100MsBack(sfi.CorteSegurancaAposTwoStep.AlvoTempo));
            }

            // The two-step ignition map is written as a reserved byte, its RPM axis from the rows,
            // its MAP axis from the first row, then the cells row by row. Its axes sit right
            // before its data, unlike the main maps, whose axes all lead the method.
            if (versao >= VersaoMapaPonto2Step)
            {
                writer.Write((byte)0); // reservado

                foreach (var mapaLinha in sfi.MapaPonto2Step.AsGenericEnumerable())
                {
                    writer.Write(mapaLinha.Linha.Rotacoes);
                }

                foreach (var item in sfi.MapaPonto2Step.AsGenericEnumerable().First().AsGenericEnumerable())
                {
                    writer.Write(CoerceEscalaPressaoBackToShort(item.Carga.Pressao));
                }

                foreach (var mapaLinha in sfi.MapaPonto2Step.AsGenericEnumerable())
                {
                    foreach (var item in mapaLinha.AsGenericEnumerable())
                    {
                        writer.Write(CoercePontoIgnicaoBack(item.Data.Ponto));
                    }
                }
            }

            if (versao >= VersaoControleTracaoBE)
            {
                writer.Write(CoerceTpsBack(sfi.CorteArrancada.AberturaBE));
                // Throttle-by-wire openings are written for every RPM control and speed control
                // stage, but only for the first NumEstagiosEgs EGS gears.
                writer.Write(sfi.ControleRotacao.Estagios.Select(n => CoerceTpsBack(n.AberturaBE)).ToArray());
                writer.Write(sfi.ControleVelocidade.Estagios.Select(n => CoerceTpsBack(n.FechamentoBE)).ToArray());
                writer.Write(sfi.Egs.Geral.ConfiguracoesMarchas.Take(NumEstagiosEgs).Select(n => CoerceTpsBack(n.TpsBE)).ToArray());
            }
            if (versao >= VersaoStartStop) 
            {
                writer.Write(sfi.StartStop.TempoMaxAcionamento);
            }

            if (versao >= "7.2.0-alpha")
            {
                writer.Write(new byte[3]);
                // The two 7.2.0-alpha blocks share one condition, so three zero bytes, the packed
                // alignment flags and the alignment settings are always followed by the brake
                // control targets.
                writer.Write(CoerceConfiguracoes6Back(
                    sfi.CtrlAlinhamento.AtivarTransBrake3Step,
                    sfi.CtrlAlinhamento.AtivarTransBrake2Step,
                    sfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
                    sfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
                    sfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
                    sfi.NitroPwmConfig.ModoDelayNitro,
                    sfi.Egs.Geral.ManterCorteBotaoApertado,
                    sfi.SaidaTemporizada.AcionamentoInvertido,
                    versao));
                writer.Write(sfi.CtrlAlinhamento.Freq);
                writer.Write(CoerceControleAlinhamentoIntensidadeBack(sfi.CtrlAlinhamento.Intensidade));
                writer.Write(CoerceTempo100MsBack(sfi.CtrlAlinhamento.TempoMaxAcionamento));
                writer.Write(sfi.CtrlAlinhamento.TentativasAdicional);
                writer.Write(CoerceControleAlinhamentoIntensidadeBack(sfi.CtrlAlinhamento.IntensidadeAdicional));
            }

            if (versao >= "7.2.0-alpha")
            {
                writer.Write(CoerceAlvoCtrlPressaoFreioBackToShort(sfi.Ebc.ControleFreio.AlvoBurnout));
                writer.Write(CoerceAlvoCtrlPressaoFreioBackToShort(sfi.Ebc.ControleFreio.AlvoTwoStep));
                writer.Write(CoerceFrequenciaBase1000BackToUShort(sfi.Ebc.ControleFreio.Frequencia));
                writer.Write(sfi.Ebc.ControleFreio.Intensidade);
            }

            // From VersaoPressaoExternosAvancados, each input gets its pressure option byte, then
            // a four-short conversion record, then its filter. Non-MapExterno inputs on a preset
            // get a fixed line: 50 to 450 in voltage and 0 to 1000, 1300 or 1700 in pressure.
            // Other options, and any MapExterno input whatever its option, use the calibrated
            // points.
            if (versao >= VersaoPressaoExternosAvancados)
            {
                writer.Write((byte)0); // Reservado

                writer.Write(sfi.FuncoesEntrada.Take(NumEntradas).Select(n => (byte)n.PressaoMaximaOption).ToArray());

                foreach (var entrada in sfi.FuncoesEntrada.Take(NumEntradas))
                {
                    short tensao1, tensao2, pressao1, pressao2;
                    if (entrada.Choice != FuncaoEntradaOption.MapExterno)
                    {
                        switch (entrada.PressaoMaximaOption)
                        {
                            case PressaoOption.Spi10:
                                tensao1 = 50;
                                tensao2 = 450;
                                pressao1 = 0;
                                pressao2 = 1000;
                                break;
                            case PressaoOption.Spi14:
                                tensao1 = 50;
                                tensao2 = 450;
                                pressao1 = 0;
                                pressao2 = 1300;
                                break;
                            case PressaoOption.Spi17:
                                tensao1 = 50;
                                tensao2 = 450;
                                pressao1 = 0;
                                pressao2 = 1700;
                                break;
                            default:
                                tensao1 = CoerceTensaoBackToShort(entrada.ConvPressaoTensao1);
                                tensao2 = CoerceTensaoBackToShort(entrada.ConvPressaoTensao2);
                                pressao1 = CoerceConvPressaoBack(entrada.ConvPressaoPressao1);
                                pressao2 = CoerceConvPressaoBack(entrada.ConvPressaoPressao2);
                                break;
                        }
                    }
                    else
                    {
                        tensao1 = CoerceTensaoBackToShort(entrada.ConvPressaoTensao1);
                        tensao2 = CoerceTensaoBackToShort(entrada.ConvPressaoTensao2);
                        pressao1 = CoerceConvPressaoBack(entrada.ConvPressaoPressao1);
                        pressao2 = CoerceConvPressaoBack(entrada.ConvPressaoPressao2);
                    }
             
                    writer.Write(tensao1);
                    writer.Write(tensao2);
                    writer.Write(pressao1);
                    writer.Write(pressao2);
                }

                writer.Write(sfi.FuncoesEntrada.Take(NumEntradas).Select(n => n.Filtro).ToArray());
            }

            if (versao >= "7.2.0-beta.5.alpha")
            {
                // Bit i is set for each of the first NumEntradas inputs triggered on a rising
                // edge; inputs 1 and 2, for example, give 6. The per-input thresholds follow as
                // bytes.
                ushort habilitaBotoes = 0;
                for (int i = 0; i < NumEntradas; i++)
                {
                    var entrada = sfi.FuncoesEntrada[i];
                    if (entrada.DisparoBotao == BordaBotao.Subida)
                        habilitaBotoes = (ushort) (habilitaBotoes | (1 << i));
                }

                writer.Write(habilitaBotoes);
                writer.Write(sfi.FuncoesEntrada.Take(NumEntradas).Select(n => CoerceTensaoBackToByte(n.LimiarBotao)).ToArray());
            }

            // This check is strictly greater, unlike the one above, so 7.2.0-beta.5.alpha itself
            // gets the button block but not the per-gear EGS corrections. Each of the
            // NumEstagiosEgs gears writes injection correction, lambda target correction,
            // correction time and a zero byte.
            if (versao > "7.2.0-beta.5.alpha")
            {
                for (int i = 0; i < NumEstagiosEgs; i++)
                {
                    writer.Write(CoerceCorrecaoDecimalBack(sfi.Egs.Geral.ConfiguracoesMarchas[i].CorrecaoInjecao, PassoCorrecaoInjecaoEgs));
                    writer.Write(CoerceCorrecaoAlvoSondaBack(sfi.Egs.Geral.ConfiguracoesMarchas[i].CorrecaoAlvoSonda));
                    writer.Write(CoerceTempo100MsBack(sfi.Egs.Geral.ConfiguracoesMarchas[i].TempoCorrecao));
                    writer.Write((byte)0);
                }
            }

            if (versao > VersaoMotorPassoAvancado)
            {
                writer.Write(sfi.ControleMarchaLenta.MotorPassoAbrirAC);
                writer.Write(sfi.ControleMarchaLenta.MotorPassoAbrirTpsAlto);
                writer.Write(sfi.ControleMarchaLenta.MotorPassoAbrirFrio);
            }

            if (versao > "7.2.0-beta.6.alpha")
            {
                writer.Write((byte)0); // reservado
                writer.Write(CoerceTpsBack(sfi.PuntaTaco.TpsAdic));
                writer.Write(CoerceTempo10MsBack(sfi.PuntaTaco.Duracao));
                writer.Write((byte)0); // reservado
                writer.Write(sfi.PuntaTaco.RpmMinimo);
                writer.Write(CoerceTempo10MsBack(sfi.PuntaTaco.DelayTrocaMarcha));
                writer.Write(CoerceTempo10MsBack(sfi.PuntaTaco.DuracaoTrocaMarcha));
            }

            if (versao > VersaoEstagiosExtrasEgs)
            {
                // Extra EGS gears come from ConfiguracoesMarchas past the first NumEstagiosEgs, at
                // most NumEstagiosExtrasEgs of them. The arrays start at zero, so missing gears
                // write zeros and the block keeps its size. When the list is no longer than
                // NumEstagiosEgs, Math.Min gives zero or less and the loop does not run.
                var tempoCorte = new ushort[NumEstagiosExtrasEgs];
                var tempoRearme = new ushort[NumEstagiosExtrasEgs];
                var rpmMinima = new ushort[NumEstagiosExtrasEgs];
                var tpsBE = new ushort[NumEstagiosExtrasEgs];
                for (int i = 0; i < Math.Min(sfi.Egs.Geral.ConfiguracoesMarchas.Count - NumEstagiosEgs, NumEstagiosExtrasEgs); i++)
                {
                    tempoCorte[i] = CoerceTempoEgsBack(sfi.Egs.Geral.ConfiguracoesMarchas[i + NumEstagiosEgs].TempoCorte);
                    tempoRearme[i] = CoerceTempoEgsBack(sfi.Egs.Geral.ConfiguracoesMarchas[i + NumEstagiosEgs].TempoRearme);
                    rpmMinima[i] = sfi.Egs.Geral.ConfiguracoesMarchas[i + NumEstagiosEgs].RotacaoMinima;
                    tpsBE[i] = CoerceTpsBack(sfi.Egs.Geral.ConfiguracoesMarchas[i + NumEstagiosEgs].TpsBE);
                }

                var tempo = new short[2];
                var tempoRetornoCorte = new byte[2];
                // Up to two traction stages past NumEstagiosControleTracaoPonto fill two-slot
                // arrays that stay zero when a stage is absent.
                for (int i = 0; i < Math.Min(sfi.ControleTracaoPonto.Estagios.Count - NumEstagiosControleTracaoPonto, 2); i++)
                {
                    tempo[i] = CoercePontoIgnicaoBack(sfi.ControleTracaoPonto.Estagios[i + NumEstagiosControleTracaoPonto].Correcao);
                    tempoRetornoCorte[i] = CoerceTempoControleTracaoPontoBack(sfi.ControleTracaoPonto.Estagios[i + NumEstagiosControleTracaoPonto].Tempo);
                }

                // The first part is written one array at a time; the correction part after it is
                // written per gear as interleaved records closed by a zero pad byte.
                writer.Write(tempoCorte);
                writer.Write(tempoRearme);
                writer.Write(rpmMinima);
                writer.Write(tempo);
                writer.Write(tempoRetornoCorte);
                writer.Write(tpsBE);

                var cInjecao = new short[NumEstagiosExtrasEgs];
                var cAlvoSonda = new short[NumEstagiosExtrasEgs];
                var tempoCorrecao = new byte[NumEstagiosExtrasEgs];
                for (int i = 0; i < Math.Min(sfi.Egs.Geral.ConfiguracoesMarchas.Count - NumEstagiosEgs, NumEstagiosExtrasEgs); i++)
                {
                    cInjecao[i] = CoerceCorrecaoDecimalBack(sfi.Egs.Geral.ConfiguracoesMarchas[NumEstagiosEgs + i].CorrecaoInjecao, PassoCorrecaoInjecaoEgs);
                    cAlvoSonda[i] = CoerceCorrecaoAlvoSondaBack(sfi.Egs.Geral.ConfiguracoesMarchas[NumEstagiosEgs + i].CorrecaoAlvoSonda);
                    tempoCorrecao[i] = CoerceTempo100MsBack(sfi.Egs.Geral.ConfiguracoesMarchas[NumEstagiosEgs + i].TempoCorrecao);
                }
                for (int i = 0; i < NumEstagiosExtrasEgs; i++)
                {
                    writer.Write(cInjecao[i]);
                    writer.Write(cAlvoSonda[i]);
                    writer.Write(tempoCorrecao[i]);
                    writer.Write((byte)0);
                }
            }

            // The 7.4.0-alpha checks are strictly greater, so that exact version gets none of
            // these blocks.
            if (versao > "7.4.0-alpha")
            {
                writer.Write(sfi.ConfiguracoesIgnicao.DenteInicial);
                writer.Write(sfi.ConfiguracoesIgnicao.DenteFinal);
                writer.Write(sfi.ConfiguracoesIgnicao.DenteInicialFase2);
                writer.Write(sfi.ConfiguracoesIgnicao.DenteFinalFase2);
            }

            if (versao > "7.4.0-alpha")
            {
                // Ratios of gears after the first NumMarchas are padded with zeros and cut to
                // exactly RelacoesMarchasExtrasLength values. Example with a length of 4 and one
                // extra gear: its ratio, then 0, 0, 0.
                writer.Write(sfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.Skip(NumMarchas).Take(RelacoesMarchasExtrasLength).Select(n => CoerceRelacaoBack(n.Relacao)).Concat(new ushort[RelacoesMarchasExtrasLength]).Take(RelacoesMarchasExtrasLength).ToArray());
            }

            if (versao > "7.4.0-alpha")
            {
                // The back-pressure map uses fixed-size arrays. Rows or columns past
                // NumLinhasMapaContraPressao or NumColunasMapaContraPressao are ignored, missing
                // ones stay zero, and the pressure axis comes only from the first row.
                var mapa = new ushort[NumLinhasMapaContraPressao, NumColunasMapaContraPressao];
                var rpms = new ushort[NumLinhasMapaContraPressao];
                var pressoes = new ushort[NumColunasMapaContraPressao];
                var x = 0;

                foreach (var tabelaRpmPressao in sfi.ControleContraPressao.Mapa.AsGenericEnumerable())
                {
                    if (x >= NumLinhasMapaContraPressao)
                        break;
                    rpms[x] = tabelaRpmPressao.Linha.Rotacoes;
                    var y = 0;
                    foreach (var tabelaPressaoCorrecao in tabelaRpmPressao.AsGenericEnumerable())
                    {
                        if (y >= NumColunasMapaContraPressao)
                            break;
                        if (x == 0)
                            pressoes[y] = CoerceEbcPressaoBackToUShort(tabelaPressaoCorrecao.Carga.Pressao);
                        mapa[x, y] = CoerceEbcPressaoBackToUShort(tabelaPressaoCorrecao.Data.Pressao);
                        y++;
                    }
                    x++;
                }

                writer.Write(mapa);
                writer.Write(rpms);
                writer.Write(pressoes);
                writer.Write(CoerceEbcPressaoBackToUShort(sfi.ControleContraPressao.MaximoCorrecao));
                writer.Write(CoerceTempo10MsBack(sfi.ControleContraPressao.TempoCorrecao));
            }

            if (versao > "7.5.0-alpha")
            {
                writer.Write((byte)0); //Reservado.
                writer.Write((byte) sfi.MapaSondaMAP.SensorSonda.ModeloWB);
            }

            if (versao > "7.5.0-alpha")
            {
                writer.Write(sfi.ConfiguracoesIgnicao.FiltroRpmBaixo);
                writer.Write(sfi.ConfiguracoesIgnicao.FiltroRpmAlto);
            }

            if (versao > "7.6.0-alpha")
            {
                writer.Write(CoerceTemperaturaBackToByte(sfi.AuxiliarPartida.TemperaturaFrio, 0, 1, 0));
                writer.Write(CoerceTemperaturaBackToByte(sfi.AuxiliarPartida.TemperaturaQuente, 0, 1, 0));
                writer.Write(CoerceTempo100MsBack(sfi.AuxiliarPartida.TempoFrio));
                writer.Write(CoerceTempo100MsBack(sfi.AuxiliarPartida.TempoQuente));
            }

            if (versao > "7.6.0-alpha")
            {
                writer.Write(sfi.PrimeiroPulsoPartidaQuente.Value);
            }

            if (versao > VersaoMPEnriquecimento)
            {
                writer.Write(sfi.ControleMarchaLenta.MotorPassoEnriquecimento);
            }

            // The timed-output delay is written again here with the V3 coercion; the earlier copy
            // written right after the output option stays in the stream.
            if (versao > VersaoSaidaTemporizadaAcionamentoInvertido)
            {
                writer.Write((byte)0); //Reservado
                writer.Write(CoerceTemposSaidaTemporizadaV3Back(sfi.SaidaTemporizada.Delay));
            }

            if (versao > VersaoAtuadorFordV8)
            {
                writer.Write(CoerceAntiLagTpsBack(sfi.AtuadorFordV8.TpsMinimo));
                writer.Write((byte)0); //Reservado
                writer.Write(sfi.AtuadorFordV8.RotacaoAtuacao);
            }
            
            // These 7.5.0-alpha blocks follow blocks gated on later versions, so positions in the
            // image are set by statement order, not by version order.
            if (versao > "7.5.0-alpha")
            {
                writer.Write(CoerceSondaAlvoLimiteBackToUshort(sfi.SensorSonda.SondaAlvoLimite));
                writer.Write(sfi.SensorSonda.SondaAlvoLimiteTemperatura);
            }

            if (versao > "7.5.0-alpha")
            {
                writer.Write((byte)0); // Reservado
                writer.Write(CoercePontoIgnicaoBack(sfi.CorteArrancada.AtrasoPontoTwoStep));
                writer.Write(sfi.CorteArrancada.RotacaoAcima);
            }

            if (versao > "7.6.0-alpha")
            {
                writer.Write(sfi.CorteAquecimento.BurnOutPorcentagemCorte);
            }

            // Extra is the last thing written when it is not null, after every version-gated
            // block.
            if (sfi.Extra != null)
                writer.Write(sfi.Extra);

            // The final progress value, 100, is reported once every block has been written.
            NotifyProgress(progress, progressFactory, 100);
        }
        
#endregion
    }
}
