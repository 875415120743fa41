/*
 * Implements the service's module operations on the connection returned by Conexao. It converts
 * between the connection's raw bytes and shorts and the program's types: SFI maps, Parameters,
 * ProductInfo, PushButton, correction maps and dataloggers. Task-returning methods run the same
 * work through Task.Run, and most pass a method name to Conexao. Some calls also update service
 * state read elsewhere: MapaAtivo, imagemTempoReal, Senha and Faults. Module refusals with known
 * reasons become PushButtonException or EraseDataloggersException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Wpf.Graph;
using CollectionExtensions;
using InjecaoCompleta.Graph;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Connection;
using InjecaoCompleta.Services.Helpers;
using StreamExtensions;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Os pedidos ao módulo: mapas, parâmetros, calibrações, motor de passo, correções da sonda, avarias, dataloggers,
    /// testes de saída, senha, produto, botões, periférico CAN.
    /// </summary>
    internal partial class USBDeviceEFIService
    {
        /// <summary>Décimos de % por unidade das tabelas de correção da sonda.</summary>
        private const decimal DivisorCorrecaoSonda = 10m;

        public SFI GetMapaEFI(byte mapa)
        {
            return LerMapa(mapa, null);
        }

        public Task<SFI> GetMapaEFIAsync(byte mapa, IProgress<int> progress)
        {
            return Task.Run(() => LerMapa(mapa, progress));
        }

        public void SetMapaEFI(SFI mapaSfi, byte mapa)
        {
            Conexao().GravarMapa(mapa, Serializar(mapaSfi));
        }

        public Task SetMapaEFIAsync(SFI mapaSfi, byte mapa, IProgress<int> progress)
        {
            // Serializar runs inside the task, so converting the SFI to bytes also happens off the
            // caller's thread.
            return Task.Run(() => Conexao(nameof(SetMapaEFI)).GravarMapa(mapa, Serializar(mapaSfi), progress));
        }

        public void TrocarMapaAtivo(byte mapa)
        {
            Conexao().TrocarMapaAtivo(mapa);
            // MapaAtivo changes only if the call above returns without throwing.
            MapaAtivo = mapa;
        }

        public Parameters GetParameters()
        {
            // Parameters clones the bytes it receives, so later edits to it do not touch the array
            // read here.
            return new Parameters(Conexao().LerParametros());
        }

        public Task<Parameters> GetParametersAsync(IProgress<int> progress)
        {
            return Task.Run(() => new Parameters(Conexao(nameof(GetParameters)).LerParametros(progress)));
        }

        public void SetParameters(Parameters parameters)
        {
            Conexao().GravarParametros(parameters.ToBytes());
        }

        public Task SetParametersAsync(Parameters parameters, IProgress<int> progress)
        {
            return Task.Run(() => Conexao(nameof(SetParameters)).GravarParametros(parameters.ToBytes(), progress));
        }

        /// <summary>
        /// O mapa padrão do módulo passa a rodar na sua RAM, sem ser gravado em nenhum mapa (SalvarAlteracoesTempoReal o
        /// grava); com forceDefault os parâmetros também voltam aos padrões.
        /// </summary>
        /// <returns>Se o mapa que roda foi trocado pelo padrão.</returns>
        public bool ToDefault(bool forceDefault = false)
        {
            var padrao = Conexao().LerMapaPadrao();
            // The default map is written whole at offset 0 of the running image, so the module
            // runs it without storing it in any map slot.
            Conexao().Escrever(0, padrao);
            if (imagemTempoReal != null)
            {
                // Keeps the local real-time copy in line with what the module now runs. Only the
                // first padrao.Length bytes are overwritten, and Array.Copy throws
                // ArgumentException if the local image is shorter than the default map.
                Array.Copy(padrao, imagemTempoReal, padrao.Length);
            }
            if (forceDefault)
            {
                ParametersToDefault(true);
            }
            // Every path that does not throw returns true, and failures surface as exceptions from
            // the calls above.
            return true;
        }

        public Task<bool> ToDefaultAsync(bool forceDefault = false)
        {
            return Task.Run(() => ToDefault(forceDefault));
        }

        /// <summary>Grava no módulo os seus parâmetros padrão; sem force, só se os atuais diferem deles.</summary>
        /// <returns>Se os parâmetros foram gravados.</returns>
        public bool ParametersToDefault(bool force = false)
        {
            var padrao = Conexao().LerParametrosPadrao();
            // Without force, the current parameters are read and compared byte by byte with the
            // defaults, and nothing is written when they match. With force, that extra read is
            // skipped.
            if (!force && Conexao().LerParametros().SequenceEqual(padrao))
            {
                return false;
            }
            Conexao().GravarParametros(padrao);
            return true;
        }

        public Task<bool> ParametersToDefaultAsync(bool force = false)
        {
            return Task.Run(() => ParametersToDefault(force));
        }

        public void CalibrarPedalBaixo()
        {
            // The value the module replies with is discarded. The same holds for the other
            // calibration and stepper calls below.
            Conexao().CalibrarPedalBaixo();
        }

        public void CalibrarPedalAlto()
        {
            Conexao().CalibrarPedalAlto();
        }

        public void CalibrarBorboleta()
        {
            Conexao().CalibrarBorboleta();
        }

        public void ZerarCalibracaoMAP()
        {
            Conexao().ZerarCalibracaoMap();
        }

        public void CalibrarMAP(short calibracao)
        {
            Conexao().CalibrarMap(calibracao);
        }

        public void GravarCalibracaoMAP()
        {
            Conexao().GravarCalibracaoMap();
        }

        public void ZerarCalibracaoSonda()
        {
            Conexao().ZerarCalibracaoSonda();
        }

        public void CalibrarSonda(short calibracao)
        {
            Conexao().CalibrarSonda(calibracao);
        }

        public void GravarCalibracaoSonda()
        {
            Conexao().GravarCalibracaoSonda();
        }

        public void TravarPonto(bool travar)
        {
            Conexao().TravarPonto(travar);
        }

        public Task<decimal> CapturarJanelaDistribuidor()
        {
            return Task.Run(() => Conexao(nameof(CapturarJanelaDistribuidor)).CapturarJanelaDistribuidor());
        }

        public void MotorPassoAvancar()
        {
            Conexao().MotorPassoAvancar();
        }

        public void MotorPassoRetrocede()
        {
            Conexao().MotorPassoRetroceder();
        }

        public void MotorPassoReset()
        {
            Conexao().MotorPassoReset();
        }

        public Task MotorPassoAvancarAsync()
        {
            return Task.Run(() => MotorPassoAvancar());
        }

        public Task MotorPassoRetrocedeAsync()
        {
            return Task.Run(() => MotorPassoRetrocede());
        }

        public Task MotorPassoResetAsync()
        {
            return Task.Run(() => MotorPassoReset());
        }

        /// <summary>
        /// As correções que o módulo aprendeu, em mapas com os eixos dados: rpms[i] × cargasTps[j] é a célula [i, j] da
        /// tabela por TPS, rpms[i] × cargasMap[j] a da tabela por MAP.
        /// </summary>
        public Tuple<IMapa<OperableCorrecaoDecimal, TPS, RPM>, IMapa<OperableCorrecaoDecimal, MAP, RPM>> GetTabelaCorrecaoSonda(IList<RPM> rpms, IList<TPS> cargasTps, IList<MAP> cargasMap)
        {
            short[,] correcaoTps;
            short[,] correcaoMap;
            Conexao().LerTabelasCorrecaoSonda(out correcaoTps, out correcaoMap);
            // Both tables share the rpms row axis. An axis list longer than the module's table
            // dimension makes the short array indexing throw, and a shorter list leaves the
            // remaining cells out of the map.
            return Tuple.Create(TabelaCorrecaoSonda(correcaoTps, rpms, cargasTps), TabelaCorrecaoSonda(correcaoMap, rpms, cargasMap));
        }

        public void ZerarTabelaCorrecaoSonda()
        {
            Conexao().ZerarTabelasCorrecaoSonda();
        }

        public byte[] Senha { get; set; }

        public Task TrocarSenha(byte[] senhaAtual, byte[] novaSenha)
        {
            return Task.Run(() =>
            {
                Conexao(nameof(TrocarSenha)).TrocarSenha(senhaAtual, novaSenha);
                // Set only after the connection call returns, so a refused change leaves Senha as
                // it was.
                Senha = novaSenha;
            });
        }

        public Task<ProductInfo> GetProductInfo(IProgress<int> progress)
        {
            return Task.Run(() => ProductInfo.FromBytes(Conexao(nameof(GetProductInfo)).LerProduto(progress)));
        }

        public Task SetProductInfo(ProductInfo info, IProgress<int> progress)
        {
            return Task.Run(() => Conexao(nameof(SetProductInfo)).GravarProduto(info.ToBytes(), progress));
        }

        public void DesativarAlarme()
        {
            Conexao().DesativarAlarme();
        }

        public Faults Faults { get; } = new Faults();

        public void UpdateAvarias()
        {
            // Replaces the whole list, and the Faults setter raises PropertyChanged on every
            // update, even when the codes are unchanged.
            Faults.Codes = Conexao().LerAvarias();
        }

        public void ApagarAvarias()
        {
            Conexao().ApagarAvarias();
            // Clears the local list once the module accepts the erase, without reading the codes
            // again.
            Faults.Codes = new byte[0];
        }

        public void OutputTest(byte output, short on, byte count, short interval, bool offOnStart, bool offOnFinish)
        {
            Conexao().TesteSaida(output, on, count, interval, offOnStart, offOnFinish);
        }

        public void StopOutputTest(byte output)
        {
            Conexao().PararTesteSaida(output);
        }

        public Task PullUpTestAsync(IProgress<int> progress)
        {
            // Task.Run picks its Task<byte[]> overload here, so the per-input results exist, but
            // they are returned typed as a plain Task.
            return Task.Run(() => Conexao(nameof(PullUpTestAsync)).TestePullUp(progress));
        }

        /// <exception cref="PushButtonException">A senha é a padrão (precisa ser trocada) ou não confere.</exception>
        public Task<PushButton> GetPushButtonAsync(string password)
        {
            // PedidoBotao turns the module's password refusals into PushButtonException inside the
            // task, so an awaiting caller receives that exception.
            return Task.Run(() => PedidoBotao(() => new PushButton(Conexao(nameof(GetPushButtonAsync)).LerBotao(password))));
        }

        /// <exception cref="PushButtonException">A senha é a padrão (precisa ser trocada) ou não confere.</exception>
        public Task SetPushButtonAsync(PushButton obj, string senha)
        {
            return Task.Run(() => PedidoBotao(() =>
            {
                Conexao(nameof(SetPushButtonAsync)).GravarBotao(senha, obj.Funcoes.ToArray());
                // Returning obj only gives PedidoBotao's Func a result type.
                return obj;
            }));
        }

        /// <exception cref="PushButtonException">A senha atual não confere.</exception>
        public Task ChangePushButtonPassword(string currentPassword, string newPassword)
        {
            return Task.Run(() => PedidoBotao(() =>
            {
                Conexao(nameof(ChangePushButtonPassword)).TrocarSenhaBotao(currentPassword, newPassword);
                // The null cast gives the lambda a result type for PedidoBotao.
                return (PushButton)null;
            }));
        }

        public Task SetIdToPerifericoCanAsync(byte id, byte? modeloSonda)
        {
            return Task.Run(() => Conexao(nameof(SetIdToPerifericoCanAsync)).DefinirIdCan(id, modeloSonda));
        }

        /// <summary>Os dataloggers do módulo são lidos um a um pela chave (GetDataloggersKeys, GetDataloggerAsync).</summary>
        public bool SupportsDataloggerKeys
        {
            get { return true; }
        }

        public GetDataloggersKeysResp GetDataloggersKeys()
        {
            uint memoria;
            var tamanhos = Conexao().LerDataloggers(out memoria);
            // Each key's index is its position in the reply, counted from 0, and LerDatalogger
            // sends that index back as the datalogger number. Sizes [320, 640] give keys (0, 320)
            // and (1, 640).
            return new GetDataloggersKeysResp
            {
                Keys = tamanhos.Select((tamanho, indice) => new DataloggerKey(indice, (uint)tamanho)).ToList(),
                MemorySize = memoria
            };
        }

        public GetDataloggersResp GetDataloggers()
        {
            return LerDataloggers(null);
        }

        public Task<GetDataloggersResp> GetDataloggersAsync(IProgress<GetDataloggersProgressInfo> progress)
        {
            return Task.Run(() => LerDataloggers(progress));
        }

        public Task<DataloggerInjecaoCompleta> GetDataloggerAsync(DataloggerKey key, IProgress<int> progress)
        {
            return Task.Run(() => LerDatalogger(key, progress));
        }

        /// <exception cref="EraseDataloggersException">O módulo está gravando um datalogger.</exception>
        public bool EraseDataloggers()
        {
            // Only the GRAVANDO refusal is translated. Other refusals and USB errors pass through
            // unchanged.
            try
            {
                Conexao().ApagarDataloggers();
            }
            catch (DeviceEFIConnectionException e) when (e.Motivo == ProtocoloUsb.ErroGravando)
            {
                throw new EraseDataloggersException(e.Message);
            }
            return true;
        }

        public Task<bool> EraseDataloggersAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                var apagado = EraseDataloggers();
                // Progress jumps straight to 100 once the erase returns, with no intermediate
                // steps.
                progress?.Report(100);
                return apagado;
            });
        }

        public bool NovaGravacaoDatalogger()
        {
            Conexao().IniciarDatalogger();
            return true;
        }

        public bool PararGravacaoDatalogger()
        {
            Conexao().PararDatalogger();
            return true;
        }

        /// <summary>
        /// O datalogger que o tempo real está gravando (o último do módulo, de NovaGravacaoDatalogger), com o nome dado.
        /// </summary>
        public Task<DataloggerInjecaoCompleta> GetDataloggerOfTrace(string name)
        {
            return Task.Run(() =>
            {
                // Takes the last key, so when the module holds no dataloggers, Last throws
                // InvalidOperationException. No progress is passed for this read.
                var chave = GetDataloggersKeys().Keys.Last();
                return DataloggerDe(name, Conexao(nameof(GetDataloggerOfTrace)).LerDatalogger(chave.Index));
            });
        }

        public bool StopTraceInDatalogger(DataloggerInjecaoCompleta datalogger)
        {
            return PararGravacaoDatalogger();
        }

        private SFI LerMapa(byte mapa, IProgress<int> progress)
        {
            // The map bytes are wrapped in a MemoryStream read by a TrackAddressBinaryReader, then
            // deserialized for the module's version and equipment model.
            var leitor = new TrackAddressBinaryReader(new MemoryStream(Conexao(nameof(GetMapaEFI)).LerMapa(mapa, progress)));
            return SfiProtocol.DeserializeSFI(leitor, VersaoModulo, ModeloEquipamento.Value);
        }

        private GetDataloggersResp LerDataloggers(IProgress<GetDataloggersProgressInfo> progress)
        {
            var chaves = GetDataloggersKeys();
            var dataloggers = new List<DataloggerInjecaoCompleta>();
            foreach (var chave in chaves.Keys)
            {
                // numero is captured anew on each iteration, so every report names the datalogger
                // being read, counted from 1. While reading the second of three, the reports are
                // (2, 3, n).
                var numero = dataloggers.Count + 1;
                var progresso = progress == null
                    ? null
                    : new Progresso(n => progress.Report(new GetDataloggersProgressInfo(numero, chaves.Keys.Count, n)));
                // Dataloggers are read one after another over the same connection, and an
                // exception on any of them abandons the whole list.
                dataloggers.Add(LerDatalogger(chave, progresso));
            }
            return new GetDataloggersResp { Dataloggers = dataloggers, MemorySize = chaves.MemorySize };
        }

        private DataloggerInjecaoCompleta LerDatalogger(DataloggerKey key, IProgress<int> progress)
        {
            // The name is the zero-based index plus one, so index 0 gives "Datalogger 1".
            return DataloggerDe("Datalogger " + (key.Index + 1), Conexao(nameof(GetDataloggerAsync)).LerDatalogger(key.Index, progress));
        }

        /// <summary>
        /// Um datalogger do módulo: as leituras dos medidores (blocos de ProtocoloUsb.NumeroCanais shorts) que ele guardou,
        /// uma a cada leitura do tempo real (IntervaloMedidores), em canais com as escalas de Medidores.
        /// </summary>
        private static DataloggerInjecaoCompleta DataloggerDe(string nome, byte[] dados)
        {
            // Channels are keyed by their index within one reading, and each scales its samples by
            // its own divisor. MAP is built apart because it also takes the negated
            // SfiProtocol.SomadorMap offset and is read unsigned.
            var canais = new Dictionary<int, DivCanal>
            {
                { ProtocoloUsb.CanalRotacao, Canal("Rotação", SensorTarget.Rpm, new DivCanal(1)) },
                { ProtocoloUsb.CanalBorboleta, Canal("Borboleta", SensorTarget.Tps, new DivCanal(SfiProtocol.DivisorTps)) },
                { ProtocoloUsb.CanalPedal, Canal("Pedal", SensorTarget.Tps1, new DivCanal(SfiProtocol.DivisorTps)) },
                { ProtocoloUsb.CanalSonda, Canal("Sonda", SensorTarget.Wb, new DivCanal(SfiProtocol.DivisorSondaMapa)) },
                { ProtocoloUsb.CanalTempMotor, Canal("Temperatura do motor", SensorTarget.Ct, new DivCanal(1)) },
                { ProtocoloUsb.CanalTempAr, Canal("Temperatura do ar", SensorTarget.Cmi, new DivCanal(1)) },
                { ProtocoloUsb.CanalBateria, Canal("Bateria", SensorTarget.Ac, new DivCanal(SfiProtocol.DivisorTensao)) }
            };
            var map = Canal("MAP", SensorTarget.Map, new SumDivCanal(-SfiProtocol.SomadorMap, SfiProtocol.DivisorMap));
            var tamanhoLeitura = 2 * ProtocoloUsb.NumeroCanais;
            // Steps one reading of 32 bytes at a time and ignores a trailing partial reading. For
            // 100 bytes there are three samples, at offsets 0, 32 and 64, since 96 + 32 exceeds
            // 100.
            for (var inicio = 0; inicio + tamanhoLeitura <= dados.Length; inicio += tamanhoLeitura)
            {
                // inicio / tamanhoLeitura is the exact sample number, because inicio steps by
                // whole readings. The division by 1000.0 yields a double, so sample 3 with an
                // interval of 100 gives 0.3.
                var instante = inicio / tamanhoLeitura * IntervaloMedidores / 1000.0;
                foreach (var canal in canais)
                {
                    // Each value is read as a signed 16-bit number at byte 2 × channel within the
                    // reading.
                    canal.Value.Add(instante, BitConverter.ToInt16(dados, inicio + 2 * canal.Key));
                }
                // MAP is read as unsigned 16 bits, unlike the channels in the dictionary.
                map.Add(instante, BitConverter.ToUInt16(dados, inicio + 2 * ProtocoloUsb.CanalMap));
            }
            var datalogger = new DataloggerInjecaoCompleta(nome);
            datalogger.Canais.AddMany(canais.Values);
            datalogger.Canais.Add(map);
            return datalogger;
        }

        private static T Canal<T>(string nome, SensorTarget target, T canal) where T : GenericCanalBase<double>
        {
            canal.Nome = nome;
            canal.Target = target;
            // Every channel gets the same fixed step, IntervaloMedidores / 1000.0, which matches
            // the sample instants computed in DataloggerDe.
            canal.FixedStep = IntervaloMedidores / 1000.0;
            return canal;
        }

        private static IMapa<OperableCorrecaoDecimal, TCarga, RPM> TabelaCorrecaoSonda<TCarga>(short[,] tabela, IList<RPM> rpms, IList<TCarga> cargas)
        {
            var mapa = new Mapa<OperableCorrecaoDecimal, TCarga, RPM>();
            for (var i = 0; i < rpms.Count; i++)
            {
                for (var j = 0; j < cargas.Count; j++)
                {
                    // Module values are tenths of a percent, so 25 becomes 2.5 and -13 becomes
                    // -1.3.
                    mapa[rpms[i], cargas[j]] = new OperableCorrecaoDecimal(tabela[i, j] / DivisorCorrecaoSonda);
                }
            }
            return mapa;
        }

        /// <summary>Um pedido do acessório de botões: a recusa da senha vira PushButtonException.</summary>
        private static T PedidoBotao<T>(Func<T> pedido)
        {
            // Only the two password reasons are translated; any other exception escapes as it is.
            try
            {
                return pedido();
            }
            catch (DeviceEFIConnectionException e) when (e.Motivo == ProtocoloUsb.ErroSenhaPadrao)
            {
                throw new PushButtonException(PushButtonError.SenhaPadrao, e);
            }
            catch (DeviceEFIConnectionException e) when (e.Motivo == ProtocoloUsb.ErroSenhaErrada)
            {
                throw new PushButtonException(PushButtonError.SenhaErrada, e);
            }
        }

        /// <summary>
        /// IProgress that calls the delegate at once on the reporting thread, unlike
        /// Progress&lt;T&gt;, which posts to the synchronization context it captured.
        /// </summary>
        private class Progresso : IProgress<int>
        {
            private readonly Action<int> relatar;

            public Progresso(Action<int> relatar)
            {
                this.relatar = relatar;
            }

            public void Report(int value)
            {
                relatar(value);
            }
        }
    }
}
