// Stand-in for the Almeto module on the USB cable (see ModuloSimulado.cs): the command dispatcher, which reads and
// changes the module's state and writes the answer line (and its bytes).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Simulacao
{
    public partial class ModuloSimulado
    {
        private byte[] Executar(string[] argumentos, byte[] dados)
        {
            try
            {
                var comando = argumentos[0];
                if (ModoBoot && comando != "REINICIAR")
                {
                    return Erro("BOOT");
                }
                switch (comando)
                {
                    case "IDENTIFICAR":
                        return Ok(Modelo, Versao);
                    case "ACK":
                        return Ok();

                    case "LERMAPA":
                        return NumeroMapaValido(argumentos) ? OkDados(Mapas[Inteiro(argumentos, 1) - 1]) : Erro("MAPA");
                    case "GRAVARMAPA":
                        if (!NumeroMapaValido(argumentos))
                        {
                            return Erro("MAPA");
                        }
                        if (dados.Length != TamanhoMapa)
                        {
                            return Erro("TAMANHO");
                        }
                        Mapas[Inteiro(argumentos, 1) - 1] = dados;
                        if (Inteiro(argumentos, 1) == MapaAtivo)
                        {
                            Ram = (byte[])dados.Clone();
                        }
                        return Ok();
                    case "LERMAPAPADRAO":
                        return OkDados(MapaPadrao);
                    case "MAPAATIVO":
                        return Ok(MapaAtivo);
                    case "TROCARMAPA":
                        if (!NumeroMapaValido(argumentos))
                        {
                            return Erro("MAPA");
                        }
                        MapaAtivo = Inteiro(argumentos, 1);
                        Ram = (byte[])Mapas[MapaAtivo - 1].Clone();
                        return Ok();

                    case "INICIARTEMPOREAL":
                        if (dados.Length != TamanhoMapa)
                        {
                            return Erro("TAMANHO");
                        }
                        Ram = dados;
                        TempoReal = true;
                        return Ok();
                    case "PARARTEMPOREAL":
                        TempoReal = false;
                        return Ok();
                    case "ESCREVER":
                        var endereco = Inteiro(argumentos, 1);
                        if (endereco < 0 || endereco + dados.Length > TamanhoMapa)
                        {
                            return Erro("ENDERECO");
                        }
                        Array.Copy(dados, 0, Ram, endereco, dados.Length);
                        return Ok();
                    case "SALVAR":
                        if (!NumeroMapaValido(argumentos))
                        {
                            return Erro("MAPA");
                        }
                        Mapas[Inteiro(argumentos, 1) - 1] = (byte[])Ram.Clone();
                        return Ok();

                    case "LERPARAMETROS":
                        return OkDados(Parametros);
                    case "LERPARAMETROSPADRAO":
                        return OkDados(ParametrosPadrao);
                    case "GRAVARPARAMETROS":
                        if (dados.Length != TamanhoParametros)
                        {
                            return Erro("TAMANHO");
                        }
                        Parametros = dados;
                        return Ok();

                    case "CALIBRARPEDALBAIXO":
                        PedalBaixo = Medidores[CanalPedal];
                        return Ok(PedalBaixo);
                    case "CALIBRARPEDALALTO":
                        PedalAlto = Medidores[CanalPedal];
                        return Ok(PedalAlto);
                    case "CALIBRARBORBOLETA":
                        BorboletaAlta = Medidores[CanalBorboleta];
                        return Ok(BorboletaAlta);
                    case "ZERARCALIBRACAOMAP":
                        CalibracaoMap = 0;
                        return Ok();
                    case "CALIBRARMAP":
                        CalibracaoMap = (short)Inteiro(argumentos, 1);
                        return Ok();
                    case "GRAVARCALIBRACAOMAP":
                        CalibracaoMapGravada = CalibracaoMap;
                        return Ok();
                    case "ZERARCALIBRACAOSONDA":
                        CalibracaoSonda = 0;
                        return Ok();
                    case "CALIBRARSONDA":
                        CalibracaoSonda = (short)Inteiro(argumentos, 1);
                        return Ok();
                    case "GRAVARCALIBRACAOSONDA":
                        CalibracaoSondaGravada = CalibracaoSonda;
                        return Ok();
                    case "TRAVARPONTO":
                        PontoTravado = Inteiro(argumentos, 1) != 0;
                        return Ok();
                    case "CAPTURARJANELA":
                        return Ok(JanelaDistribuidor);

                    case "MOTORPASSOAVANCAR":
                        return Ok(++PosicaoMotorPasso);
                    case "MOTORPASSORETROCEDER":
                        return Ok(--PosicaoMotorPasso);
                    case "MOTORPASSORESET":
                        PosicaoMotorPasso = 0;
                        return Ok(PosicaoMotorPasso);

                    case "LERCORRECAOSONDA":
                        return OkDados(Bytes(CorrecaoSondaTps.Concat(CorrecaoSondaMap)),
                            LinhasCorrecaoSonda, ColunasCorrecaoSondaTps, ColunasCorrecaoSondaMap);
                    case "ZERARCORRECAOSONDA":
                        Array.Clear(CorrecaoSondaTps, 0, CorrecaoSondaTps.Length);
                        Array.Clear(CorrecaoSondaMap, 0, CorrecaoSondaMap.Length);
                        return Ok();

                    case "MEDIDORES":
                        var medidores = (short[])Medidores.Clone();
                        medidores[CanalMotorPasso] = PosicaoMotorPasso;
                        var amostra = Bytes(medidores);
                        if (GravandoDatalogger)
                        {
                            Dataloggers[Dataloggers.Count - 1] = Dataloggers[Dataloggers.Count - 1].Concat(amostra).ToArray();
                        }
                        return OkDados(amostra);
                    case "ALARMES":
                        return Ok(Alarmes);
                    case "DESATIVARALARME":
                        Alarmes = 0;
                        return Ok();
                    case "AVARIAS":
                        return OkDados(Avarias.ToArray());
                    case "APAGARAVARIAS":
                        Avarias.Clear();
                        return Ok();

                    case "DATALOGGERS":
                        return Ok(new object[] { MemoriaDatalogger, Dataloggers.Count }
                            .Concat(Dataloggers.Select(d => (object)d.Length)).ToArray());
                    case "LERDATALOGGER":
                        var indice = Inteiro(argumentos, 1);
                        return indice >= 0 && indice < Dataloggers.Count ? OkDados(Dataloggers[indice]) : Erro("DATALOGGER");
                    case "APAGARDATALOGGERS":
                        if (GravandoDatalogger)
                        {
                            return Erro("GRAVANDO");
                        }
                        Dataloggers.Clear();
                        return Ok();
                    case "INICIARDATALOGGER":
                        Dataloggers.Add(new byte[0]);
                        GravandoDatalogger = true;
                        return Ok();
                    case "PARARDATALOGGER":
                        GravandoDatalogger = false;
                        return Ok();

                    case "TESTESAIDA":
                        TestesSaida[Inteiro(argumentos, 1)] = Enumerable.Range(2, 5).Select(i => Inteiro(argumentos, i)).ToArray();
                        return Ok();
                    case "PARARTESTESAIDA":
                        TestesSaida.Remove(Inteiro(argumentos, 1));
                        return Ok();
                    case "TESTEPULLUP":
                        return OkDados(EstadoPullUp);

                    case "TROCARSENHA":
                        var tamanhoSenha = Inteiro(argumentos, 1);
                        if (!dados.Take(tamanhoSenha).SequenceEqual(Senha))
                        {
                            return Erro("SENHA");
                        }
                        Senha = dados.Skip(tamanhoSenha).ToArray();
                        return Ok();
                    case "LERPRODUTO":
                        return OkDados(Produto);
                    case "GRAVARPRODUTO":
                        if (dados.Length != TamanhoProduto)
                        {
                            return Erro("TAMANHO");
                        }
                        Produto = dados;
                        return Ok();

                    case "LERBOTAO":
                        return ErroSenhaBotao(Encoding.UTF8.GetString(dados)) ?? OkDados(Botao);
                    case "GRAVARBOTAO":
                        var tamanhoSenhaBotao = Inteiro(argumentos, 1);
                        var erro = ErroSenhaBotao(Encoding.UTF8.GetString(dados, 0, tamanhoSenhaBotao));
                        if (erro != null)
                        {
                            return erro;
                        }
                        Botao = dados.Skip(tamanhoSenhaBotao).ToArray();
                        return Ok();
                    case "TROCARSENHABOTAO":
                        var tamanhoSenhaAtual = Inteiro(argumentos, 1);
                        if (Encoding.UTF8.GetString(dados, 0, tamanhoSenhaAtual) != SenhaBotao)
                        {
                            return Erro("SENHAERRADA");
                        }
                        SenhaBotao = Encoding.UTF8.GetString(dados, tamanhoSenhaAtual, dados.Length - tamanhoSenhaAtual);
                        return Ok();

                    case "IDCAN":
                        IdCan = (byte)Inteiro(argumentos, 1);
                        ModeloSondaCan = argumentos.Length > 2 ? (byte?)Inteiro(argumentos, 2) : null;
                        return Ok();
                    case "REINICIAR":
                        ModoBoot = false;
                        TempoReal = false;
                        GravandoDatalogger = false;
                        Ram = (byte[])Mapas[MapaAtivo - 1].Clone();
                        return Ok();
                    case "BOOT":
                        ModoBoot = true;
                        return Ok();
                    default:
                        return Erro("COMANDO");
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                return Erro("COMANDO");
            }
        }

        private static int Inteiro(string[] argumentos, int indice)
        {
            return int.Parse(argumentos[indice], CultureInfo.InvariantCulture);
        }

        private static bool NumeroMapaValido(string[] argumentos)
        {
            var mapa = Inteiro(argumentos, 1);
            return mapa >= 1 && mapa <= NumeroMapas;
        }

        private byte[] ErroSenhaBotao(string senha)
        {
            if (senha != SenhaBotao)
            {
                return Erro("SENHAERRADA");
            }
            return SenhaBotao == SenhaBotaoPadrao ? Erro("SENHAPADRAO") : null;
        }

        private static byte[] Bytes(IEnumerable<short> valores)
        {
            return valores.SelectMany(BitConverter.GetBytes).ToArray();
        }

        private static byte[] Ok(params object[] valores)
        {
            return Linha("OK", valores);
        }

        private static byte[] OkDados(byte[] dados, params object[] valores)
        {
            return Linha("OK", valores.Concat(new object[] { "#" + dados.Length }).ToArray()).Concat(dados).ToArray();
        }

        private static byte[] Erro(string motivo)
        {
            return Linha("ERRO", new object[] { motivo });
        }

        private static byte[] Linha(string inicio, object[] valores)
        {
            var linha = string.Join(" ", new[] { inicio }.Concat(valores.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
            return Encoding.ASCII.GetBytes(linha + "\n");
        }
    }
}
