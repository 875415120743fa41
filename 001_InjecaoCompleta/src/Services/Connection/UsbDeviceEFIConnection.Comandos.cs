/*
 * Turns each module request into one call to Requisitar. The call carries a line built by Comando
 * and, where needed, a raw byte block. The reply's decimal items are then read through Inteiro or
 * Valores, or its trailing bytes through Dados. Progress reporters are handed to Requisitar for
 * the long transfers. The static helpers at the end rebuild 16-bit arrays and row-major tables
 * from the reply bytes, least significant byte first.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace InjecaoCompleta.Services.Connection
{
    /// <summary>
    /// Os pedidos ao módulo, um método por comando de ProtocoloUsb. Mapas são numerados a partir de 1.
    /// </summary>
    internal partial class UsbDeviceEFIConnection
    {
        public void Identificar(out ushort modelo, out string versao)
        {
            // The first reply value is the model number, narrowed to ushort. The second is the
            // firmware version text, kept as sent.
            var resposta = Requisitar(ProtocoloUsb.Identificar);
            modelo = (ushort)resposta.Inteiro(0);
            versao = resposta.Valores[1];
        }

        public void Ack()
        {
            Requisitar(ProtocoloUsb.Ack);
        }

        public byte[] LerMapa(byte mapa, IProgress<int> progress = null)
        {
            // With nothing to send, null fills the byte block slot so that progress can still be
            // passed. The map image comes back as the reply's trailing bytes.
            return Requisitar(Comando(ProtocoloUsb.LerMapa, mapa), null, progress).Dados;
        }

        public void GravarMapa(byte mapa, byte[] imagem, IProgress<int> progress = null)
        {
            // The image goes out as the raw block after the request line, and only the map number
            // travels on the line itself.
            Requisitar(Comando(ProtocoloUsb.GravarMapa, mapa), imagem, progress);
        }

        public byte[] LerMapaPadrao(IProgress<int> progress = null)
        {
            return Requisitar(ProtocoloUsb.LerMapaPadrao, null, progress).Dados;
        }

        public byte LerMapaAtivo()
        {
            return (byte)Requisitar(ProtocoloUsb.MapaAtivo).Inteiro(0);
        }

        public void TrocarMapaAtivo(byte mapa)
        {
            Requisitar(Comando(ProtocoloUsb.TrocarMapa, mapa));
        }

        public void IniciarTempoReal(byte[] imagem, IProgress<int> progress = null)
        {
            Requisitar(ProtocoloUsb.IniciarTempoReal, imagem, progress);
        }

        public void PararTempoReal()
        {
            Requisitar(ProtocoloUsb.PararTempoReal);
        }

        /// <summary>
        /// Writes valor at byte offset endereco of the image the module runs. ToDefault uses offset
        /// 0 with a whole default map to replace that image.
        /// </summary>
        public void Escrever(int endereco, byte[] valor)
        {
            Requisitar(Comando(ProtocoloUsb.Escrever, endereco), valor);
        }

        public void SalvarAlteracoes(byte mapa)
        {
            Requisitar(Comando(ProtocoloUsb.Salvar, mapa));
        }

        public byte[] LerParametros(IProgress<int> progress = null)
        {
            return Requisitar(ProtocoloUsb.LerParametros, null, progress).Dados;
        }

        public byte[] LerParametrosPadrao()
        {
            return Requisitar(ProtocoloUsb.LerParametrosPadrao).Dados;
        }

        public void GravarParametros(byte[] parametros, IProgress<int> progress = null)
        {
            Requisitar(ProtocoloUsb.GravarParametros, parametros, progress);
        }

        public short CalibrarPedalBaixo()
        {
            // The single reply value is narrowed to short. The service methods that call the
            // calibrations discard it.
            return (short)Requisitar(ProtocoloUsb.CalibrarPedalBaixo).Inteiro(0);
        }

        public short CalibrarPedalAlto()
        {
            return (short)Requisitar(ProtocoloUsb.CalibrarPedalAlto).Inteiro(0);
        }

        public short CalibrarBorboleta()
        {
            return (short)Requisitar(ProtocoloUsb.CalibrarBorboleta).Inteiro(0);
        }

        public void ZerarCalibracaoMap()
        {
            Requisitar(ProtocoloUsb.ZerarCalibracaoMap);
        }

        public void CalibrarMap(short calibracao)
        {
            Requisitar(Comando(ProtocoloUsb.CalibrarMap, calibracao));
        }

        public void GravarCalibracaoMap()
        {
            Requisitar(ProtocoloUsb.GravarCalibracaoMap);
        }

        public void ZerarCalibracaoSonda()
        {
            Requisitar(ProtocoloUsb.ZerarCalibracaoSonda);
        }

        public void CalibrarSonda(short calibracao)
        {
            Requisitar(Comando(ProtocoloUsb.CalibrarSonda, calibracao));
        }

        public void GravarCalibracaoSonda()
        {
            Requisitar(ProtocoloUsb.GravarCalibracaoSonda);
        }

        public void TravarPonto(bool travar)
        {
            // Booleans travel on the line as 1 or 0, so locking sends "TRAVARPONTO 1".
            Requisitar(Comando(ProtocoloUsb.TravarPonto, travar ? 1 : 0));
        }

        /// <returns>A janela do distribuidor, em dentes.</returns>
        public decimal CapturarJanelaDistribuidor()
        {
            // Parsed with the invariant culture, so a reply of "12.5" gives 12.5 teeth whatever
            // the machine's locale.
            return decimal.Parse(Requisitar(ProtocoloUsb.CapturarJanela).Valores[0], CultureInfo.InvariantCulture);
        }

        public short MotorPassoAvancar()
        {
            return (short)Requisitar(ProtocoloUsb.MotorPassoAvancar).Inteiro(0);
        }

        public short MotorPassoRetroceder()
        {
            return (short)Requisitar(ProtocoloUsb.MotorPassoRetroceder).Inteiro(0);
        }

        public short MotorPassoReset()
        {
            return (short)Requisitar(ProtocoloUsb.MotorPassoReset).Inteiro(0);
        }

        /// <summary>
        /// As correções aprendidas da sonda, [rotação, carga], em décimos de %: por TPS e por MAP.
        /// </summary>
        public void LerTabelasCorrecaoSonda(out short[,] correcaoTps, out short[,] correcaoMap)
        {
            var resposta = Requisitar(ProtocoloUsb.LerCorrecaoSonda);
            var valores = Shorts(resposta.Dados);
            // Reply values are the row count (rotation points), then the TPS column count, then
            // the MAP column count. The byte block holds the TPS table followed by the MAP table,
            // row by row. With 16 rows, 12 TPS columns and 10 MAP columns, TPS takes shorts 0 to
            // 191 and MAP starts at 16 × 12 = 192.
            correcaoTps = Tabela(valores, 0, resposta.Inteiro(0), resposta.Inteiro(1));
            correcaoMap = Tabela(valores, resposta.Inteiro(0) * resposta.Inteiro(1), resposta.Inteiro(0), resposta.Inteiro(2));
        }

        public void ZerarTabelasCorrecaoSonda()
        {
            Requisitar(ProtocoloUsb.ZerarCorrecaoSonda);
        }

        public short[] LerMedidores()
        {
            // Each meter is one 16-bit value decoded by Shorts. Index the result with the
            // ProtocoloUsb channel constants.
            return Shorts(Requisitar(ProtocoloUsb.Medidores).Dados);
        }

        /// <summary>Os alarmes ligados: bit i = AlarmType i.</summary>
        public byte LerAlarmes()
        {
            return (byte)Requisitar(ProtocoloUsb.Alarmes).Inteiro(0);
        }

        public void DesativarAlarme()
        {
            Requisitar(ProtocoloUsb.DesativarAlarme);
        }

        public byte[] LerAvarias()
        {
            return Requisitar(ProtocoloUsb.Avarias).Dados;
        }

        public void ApagarAvarias()
        {
            Requisitar(ProtocoloUsb.ApagarAvarias);
        }

        /// <returns>O tamanho em bytes de cada datalogger gravado (o índice é a chave em LerDatalogger).</returns>
        public int[] LerDataloggers(out uint memoria)
        {
            var resposta = Requisitar(ProtocoloUsb.Dataloggers);
            // Value 0 is the memory size, value 1 the datalogger count n, and values 2 to n+1
            // their sizes in bytes. "OK 65536 2 320 640" gives memoria 65536, Range(2, 2) selects
            // items 2 and 3, and the sizes come out as [320, 640].
            memoria = uint.Parse(resposta.Valores[0], CultureInfo.InvariantCulture);
            return Enumerable.Range(2, resposta.Inteiro(1)).Select(resposta.Inteiro).ToArray();
        }

        public byte[] LerDatalogger(int indice, IProgress<int> progress = null)
        {
            return Requisitar(Comando(ProtocoloUsb.LerDatalogger, indice), null, progress).Dados;
        }

        public void ApagarDataloggers()
        {
            Requisitar(ProtocoloUsb.ApagarDataloggers);
        }

        public void IniciarDatalogger()
        {
            Requisitar(ProtocoloUsb.IniciarDatalogger);
        }

        public void PararDatalogger()
        {
            Requisitar(ProtocoloUsb.PararDatalogger);
        }

        public void TesteSaida(byte saida, short ligado, byte vezes, short intervalo, bool desligadoInicio, bool desligadoFim)
        {
            // Arguments in order: output, on time, repeat count, interval, then the two flags as 1
            // or 0.
            Requisitar(Comando(ProtocoloUsb.TesteSaida, saida, ligado, vezes, intervalo, desligadoInicio ? 1 : 0, desligadoFim ? 1 : 0));
        }

        public void PararTesteSaida(byte saida)
        {
            Requisitar(Comando(ProtocoloUsb.PararTesteSaida, saida));
        }

        /// <returns>Por entrada: 0 bom, 1 erro em alto, 2 erro em baixo.</returns>
        public byte[] TestePullUp(IProgress<int> progress = null)
        {
            return Requisitar(ProtocoloUsb.TestePullUp, null, progress).Dados;
        }

        public void TrocarSenha(byte[] senhaAtual, byte[] novaSenha)
        {
            // Only the current password's length goes on the line, which tells the module where to
            // split the block. Current "ab" and new "xyz" send "TROCARSENHA 2" followed by the
            // five bytes "abxyz".
            Requisitar(Comando(ProtocoloUsb.TrocarSenha, senhaAtual.Length), senhaAtual.Concat(novaSenha).ToArray());
        }

        public byte[] LerProduto(IProgress<int> progress = null)
        {
            return Requisitar(ProtocoloUsb.LerProduto, null, progress).Dados;
        }

        public void GravarProduto(byte[] produto, IProgress<int> progress = null)
        {
            Requisitar(ProtocoloUsb.GravarProduto, produto, progress);
        }

        /// <summary>O bloco do botão (push button).</summary>
        /// <exception cref="DeviceEFIConnectionException">Motivo ErroSenhaErrada, ou ErroSenhaPadrao enquanto a senha não foi trocada.</exception>
        public byte[] LerBotao(string senha)
        {
            // The password is sent as its UTF-8 bytes in the raw block, and no length goes on the
            // line because it is the block's only content.
            return Requisitar(ProtocoloUsb.LerBotao, Encoding.UTF8.GetBytes(senha)).Dados;
        }

        public void GravarBotao(string senha, byte[] botao)
        {
            var bytesSenha = Encoding.UTF8.GetBytes(senha);
            // Same split as TrocarSenha: the line carries the password's byte length, and the
            // block holds the password bytes followed by the button bytes.
            Requisitar(Comando(ProtocoloUsb.GravarBotao, bytesSenha.Length), bytesSenha.Concat(botao).ToArray());
        }

        public void TrocarSenhaBotao(string senhaAtual, string novaSenha)
        {
            var bytesSenhaAtual = Encoding.UTF8.GetBytes(senhaAtual);
            Requisitar(Comando(ProtocoloUsb.TrocarSenhaBotao, bytesSenhaAtual.Length),
                bytesSenhaAtual.Concat(Encoding.UTF8.GetBytes(novaSenha)).ToArray());
        }

        public void DefinirIdCan(byte id, byte? modeloSonda)
        {
            // The probe model is appended only when it has a value, so the line is either "IDCAN
            // id" or "IDCAN id modelo".
            Requisitar(modeloSonda == null ? Comando(ProtocoloUsb.IdCan, id) : Comando(ProtocoloUsb.IdCan, id, modeloSonda.Value));
        }

        public void Reiniciar()
        {
            Requisitar(ProtocoloUsb.Reiniciar);
        }

        /// <summary>Passa o módulo ao modo de atualização de firmware (até Reiniciar, só responde ERRO BOOT).</summary>
        public void ModoBoot()
        {
            Requisitar(ProtocoloUsb.Boot);
        }

        private static string Comando(string nome, params object[] argumentos)
        {
            // Each argument is formatted with the invariant culture and joined after the name with
            // single spaces. With no arguments, only the name is returned.
            return string.Join(" ", new[] { nome }.Concat(argumentos.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))));
        }

        private static short[] Shorts(byte[] dados)
        {
            // Integer division drops an odd trailing byte, so 5 bytes give 2 values, from bytes
            // 0-1 and 2-3. BitConverter follows the host's byte order, which matches the
            // protocol's least-significant-first order on little-endian machines.
            var valores = new short[dados.Length / 2];
            for (var i = 0; i < valores.Length; i++)
            {
                valores[i] = BitConverter.ToInt16(dados, i * 2);
            }
            return valores;
        }

        private static short[,] Tabela(short[] valores, int inicio, int linhas, int colunas)
        {
            var tabela = new short[linhas, colunas];
            for (var linha = 0; linha < linhas; linha++)
            {
                for (var coluna = 0; coluna < colunas; coluna++)
                {
                    // Row-major: cell [linha, coluna] is value inicio + linha × colunas + coluna.
                    // If valores is too short for the requested size, this indexing throws
                    // IndexOutOfRangeException.
                    tabela[linha, coluna] = valores[inicio + linha * colunas + coluna];
                }
            }
            return tabela;
        }
    }
}
