/*
 * Gathers the USB protocol constants read by the connection, the stream and the service code. They
 * cover device ids and endpoints, the timeout, block sizes, the error reason words, the channel
 * positions within one meter reading, and the command words. A command word is the first item of
 * every request line.
 */
using LibUsbDotNet.Main;

namespace InjecaoCompleta.Services.Connection
{
    /// <summary>
    /// O protocolo USB com o módulo, num lugar só: ids, endpoints, tamanhos e comandos.
    /// Um pedido é uma linha ASCII "COMANDO arg..." terminada por '\n'; quando o último item da linha é "#n", seguem
    /// n bytes crus. A resposta é "OK valor..." (seguida de n bytes quando o último item é "#n") ou "ERRO motivo".
    /// Números em decimal; valores de 16 bits nos blocos de bytes com o byte menos significativo primeiro.
    /// </summary>
    internal static class ProtocoloUsb
    {
        public const int VendorId = 0xA1E7;
        public const int ProductId = 0x0010;
        public const ReadEndpointID EndpointLeitura = ReadEndpointID.Ep01;
        public const WriteEndpointID EndpointEscrita = WriteEndpointID.Ep01;

        /// <summary>
        /// Time limit in milliseconds for each endpoint read or write in UsbDeviceStream. When a
        /// wait runs out, it surfaces there as a TimeoutException.
        /// </summary>
        public const int Timeout = 2000;

        public const int TamanhoBloco = 4096;

        public const int TamanhoMapa = 32768;
        /// <summary>
        /// ProductInfo splits this block into two halves of 64 / 2 = 32 bytes, the name first and
        /// then the serial number.
        /// </summary>
        public const int TamanhoProduto = 64;

        /// <summary>Nos parâmetros: bytes 0 a 5, endereço Bluetooth, o byte menos significativo primeiro.</summary>
        public const int PosicaoEnderecoBluetooth = 0;

        /// <summary>
        /// A reply starting with OK succeeded. When the last item starts with the mark, the number
        /// after it counts the raw bytes that follow: "OK #64" is followed by 64 bytes.
        /// </summary>
        public const string RespostaOk = "OK";
        public const string MarcaDados = "#";

        /// <summary>
        /// Reason words that follow ERRO. The service turns the two password ones into
        /// PushButtonException, and GRAVANDO, met while erasing dataloggers during a recording,
        /// into EraseDataloggersException.
        /// </summary>
        public const string ErroSenhaErrada = "SENHAERRADA";
        public const string ErroSenhaPadrao = "SENHAPADRAO";
        public const string ErroGravando = "GRAVANDO";

        /// <summary>
        /// One meter reading is NumeroCanais 16-bit values, so a datalogger stores 32 bytes per
        /// sample.
        /// </summary>
        public const int NumeroCanais = 16;
        /// <summary>
        /// These indexes pick values out of that reading in both Medidores.Atualizar and
        /// DataloggerDe. Rotation, engine temperature and stepper position are used as plain
        /// integers, and the others are scaled with the SfiProtocol offsets and divisors.
        /// </summary>
        public const int CanalRotacao = 0;
        public const int CanalBorboleta = 1;
        public const int CanalPedal = 2;
        public const int CanalMap = 3;
        public const int CanalSonda = 4;
        public const int CanalTempMotor = 5;
        public const int CanalTempAr = 6;
        public const int CanalBateria = 7;
        public const int CanalMotorPasso = 8;

        /// <summary>
        /// Command words. Comando in UsbDeviceEFIConnection appends the arguments after one space
        /// each, so reading map 2 sends "LERMAPA 2".
        /// </summary>
        public const string Identificar = "IDENTIFICAR";
        public const string Ack = "ACK";
        public const string LerMapa = "LERMAPA";
        public const string GravarMapa = "GRAVARMAPA";
        public const string LerMapaPadrao = "LERMAPAPADRAO";
        public const string MapaAtivo = "MAPAATIVO";
        public const string TrocarMapa = "TROCARMAPA";
        public const string IniciarTempoReal = "INICIARTEMPOREAL";
        public const string PararTempoReal = "PARARTEMPOREAL";
        public const string Escrever = "ESCREVER";
        public const string Salvar = "SALVAR";
        public const string LerParametros = "LERPARAMETROS";
        public const string LerParametrosPadrao = "LERPARAMETROSPADRAO";
        public const string GravarParametros = "GRAVARPARAMETROS";
        public const string CalibrarPedalBaixo = "CALIBRARPEDALBAIXO";
        public const string CalibrarPedalAlto = "CALIBRARPEDALALTO";
        public const string CalibrarBorboleta = "CALIBRARBORBOLETA";
        public const string ZerarCalibracaoMap = "ZERARCALIBRACAOMAP";
        public const string CalibrarMap = "CALIBRARMAP";
        public const string GravarCalibracaoMap = "GRAVARCALIBRACAOMAP";
        public const string ZerarCalibracaoSonda = "ZERARCALIBRACAOSONDA";
        public const string CalibrarSonda = "CALIBRARSONDA";
        public const string GravarCalibracaoSonda = "GRAVARCALIBRACAOSONDA";
        public const string TravarPonto = "TRAVARPONTO";
        public const string CapturarJanela = "CAPTURARJANELA";
        public const string MotorPassoAvancar = "MOTORPASSOAVANCAR";
        public const string MotorPassoRetroceder = "MOTORPASSORETROCEDER";
        public const string MotorPassoReset = "MOTORPASSORESET";
        public const string LerCorrecaoSonda = "LERCORRECAOSONDA";
        public const string ZerarCorrecaoSonda = "ZERARCORRECAOSONDA";
        public const string Medidores = "MEDIDORES";
        public const string Alarmes = "ALARMES";
        public const string DesativarAlarme = "DESATIVARALARME";
        public const string Avarias = "AVARIAS";
        public const string ApagarAvarias = "APAGARAVARIAS";
        public const string Dataloggers = "DATALOGGERS";
        public const string LerDatalogger = "LERDATALOGGER";
        public const string ApagarDataloggers = "APAGARDATALOGGERS";
        public const string IniciarDatalogger = "INICIARDATALOGGER";
        public const string PararDatalogger = "PARARDATALOGGER";
        public const string TesteSaida = "TESTESAIDA";
        public const string PararTesteSaida = "PARARTESTESAIDA";
        public const string TestePullUp = "TESTEPULLUP";
        public const string TrocarSenha = "TROCARSENHA";
        public const string LerProduto = "LERPRODUTO";
        public const string GravarProduto = "GRAVARPRODUTO";
        public const string LerBotao = "LERBOTAO";
        public const string GravarBotao = "GRAVARBOTAO";
        public const string TrocarSenhaBotao = "TROCARSENHABOTAO";
        public const string IdCan = "IDCAN";
        public const string Reiniciar = "REINICIAR";
        public const string Boot = "BOOT";
    }
}
