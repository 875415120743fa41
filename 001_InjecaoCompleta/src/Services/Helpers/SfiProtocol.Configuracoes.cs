/*
 * Packs the model's options into the device's configuration fields and reads single bits back out.
 * Each option becomes one bit through Bit, which turns a bool, or an enum with a nonzero value,
 * into a mask at a given position. The Coerce*Back methods OR those masks into one byte, ushort or
 * uint per field. Some bits are written only when the device version is at or above a given
 * SemVersion, and the matching reader checks the same version. The traction activation mode takes
 * two bits, and the ignition signal is split between the first and second configuration bytes.
 */
using System;
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Bytes de configuração: cada opção ocupa o bit da sua constante PosicaoBit*. Uma opção de enumeração liga o bit
    /// quando não é o primeiro valor.
    /// </summary>
    internal static partial class SfiProtocol
    {
        /// <summary>
        /// Limiter rpm that stands for "off"; any other rpm sets the limiter bit in
        /// CoerceConfiguracoesBeBack.
        /// </summary>
        private const ushort RpmLimitadorRotacaoBeDesligado = 900;

        /// <summary>
        /// Returns a mask with only bit posicao set, or 0. For example, Bit(true, 3) is 8 and
        /// Bit(false, 3) is 0. Results are ORed together, so each position must fit the width of
        /// the field it ends up in.
        /// </summary>
        private static int Bit(bool ligado, int posicao)
        {
            return ligado ? 1 << posicao : 0;
        }

        /// <summary>
        /// Any enum member whose underlying number is nonzero counts as on, so the second, third
        /// and later members all set the same bit.
        /// </summary>
        private static int Bit(Enum opcao, int posicao)
        {
            return Bit(Convert.ToInt64(opcao) != 0, posicao);
        }

        /// <summary>
        /// Tests one bit. For valor 0b0110, posicao 1 and 2 give true and posicao 0 gives false.
        /// Taking a uint lets byte and ushort fields widen into it.
        /// </summary>
        internal static bool ConvertToBool(uint valor, int posicao)
        {
            return ((valor >> posicao) & 1) == 1;
        }

        /// <summary>
        /// Yields only the enum members with value 1 (bit set) or 0 (bit clear). This undoes
        /// Bit(Enum, ...) only for two-valued enums, since no value above 1 ever comes back.
        /// </summary>
        internal static T ConvertToEnum<T>(uint valor, int posicao)
        {
            return (T)Enum.ToObject(typeof(T), ConvertToBool(valor, posicao) ? 1 : 0);
        }

        /// <summary>
        /// ORs the bit into the existing value, so it can only set bits. A bit that is already 1
        /// stays 1 when ligado is false, which means the caller must start from a cleared value to
        /// build a field.
        /// </summary>
        public static void ConvertBackToByte(bool ligado, ref byte valor, int posicao)
        {
            valor = (byte)(valor | Bit(ligado, posicao));
        }

        public static void ConvertBackToUshort(bool ligado, ref ushort valor, int posicao)
        {
            valor = (ushort)(valor | Bit(ligado, posicao));
        }

        /// <summary>
        /// Builds the first configuration byte. Only the low bit of SinalIgnicao lands here; its
        /// 2-bit goes to PosicaoBitIgnicaoMagneto in CoerceConfiguracoes2Back. A signal with value
        /// 3 therefore sets a bit in both bytes.
        /// </summary>
        public static byte CoerceConfiguracoesBack(SemVersion versao, TipoMarchaLenta tipoMarchaLenta,
            TipoInjecaoRapida tipoInjecaoRapida, SinalIgnicao sinalIgnicao, bool sondaAtivada, bool temperaturaMotorConectado,
            bool temperaturaArConectado, ComandoVariavel.TipoControleOptions tipoControleComandoVariavel, bool enviarMedidores,
            bool iniciarDataloggerBurnout)
        {
            // A partir do datalogger por burnout o bit do sensor de temperatura do ar passou a ser o do burnout.
            var bit2 = versao >= VersaoDataloggerBurnout ? iniciarDataloggerBurnout : temperaturaArConectado;
            // The layout is set only by the PosicaoBit constants; the order of the ORed terms has
            // no effect.
            return (byte)(Bit(((byte)sinalIgnicao & 1) != 0, PosicaoBitSinalIgnicao)
                | Bit(temperaturaMotorConectado, PosicaoBitSensorTemperaturaMotor)
                | Bit(bit2, PosicaoBitSensorTemperaturaAr)
                | Bit(sondaAtivada, PosicaoBitSondaAtivada)
                | Bit(tipoInjecaoRapida, PosicaoBitTipoInjecaoRapida)
                | Bit(tipoMarchaLenta, PosicaoBitTipoMarchaLenta)
                | Bit(tipoControleComandoVariavel, PosicaoBitComandoVariavelTipoControle)
                | Bit(enviarMedidores, PosicaoBitEnviarMedidores));
        }

        /// <summary>
        /// Builds the second configuration byte. Enum options such as TipoMapa, SensorRodaFonica
        /// and TipoSaidaIgnicao set their bit for any member other than the zero-valued one.
        /// </summary>
        public static byte CoerceConfiguracoes2Back(TipoMapa tipoMapaInjecao, SensorRodaFonica sensorRodaFonica,
            bool bordaFaseComando, TipoSaidaIgnicao tipoSaidaIgnicao, bool antiLagAtivo, SensorSondaChoice tipoSonda,
            bool iniciarDatalogger, SinalIgnicao sinalIgnicao)
        {
            return (byte)(Bit(antiLagAtivo, PosicaoBitAntiLagAtivo)
                | Bit(tipoSonda, PosicaoBitTipoSonda)
                | Bit(sensorRodaFonica, PosicaoBitSensorRodaFonica)
                | Bit(bordaFaseComando, PosicaoBitBordaFaseComando)
                | Bit(tipoSaidaIgnicao, PosicaoBitTipoSaidaIgnicao)
                | Bit(((byte)sinalIgnicao & 2) != 0, PosicaoBitIgnicaoMagneto)
                | Bit(iniciarDatalogger, PosicaoBitIniciarDatalogger)
                | Bit(tipoMapaInjecao, PosicaoBitTipoMapaInjecao));
        }

        /// <summary>
        /// Builds the third byte. The traction mode adds up to two bits through
        /// BitsModoAtivacaoTracao, the same helper CoerceEbcConfiguracoes uses, so both fields put
        /// that mode in the same bit positions.
        /// </summary>
        public static byte CoerceConfiguracoes3Back(SaidaBanca5 saidaBanca5, TipoCarga cargaCorrecaoSonda,
            bool ativacaoNitro, bool bordaSensorRotacao, EbcControlePressaoTracaoModoAtivacaoOptions modoAtivacaoTracao,
            bool acionamentoArCondicionadoEletroV1, bool acionamentoBooster)
        {
            return (byte)(Bit(saidaBanca5, PosicaoBitSaidaBanca5)
                | Bit(cargaCorrecaoSonda, BitCargaCorrecaoSonda)
                | Bit(ativacaoNitro, PosicaoBitAtivacaoNitro)
                | Bit(bordaSensorRotacao, PosicaoBitBordaSensorRotacao)
                | BitsModoAtivacaoTracao(modoAtivacaoTracao)
                | Bit(acionamentoArCondicionadoEletroV1, PosicaoBitAcionamentoArCondEletroV1)
                | Bit(acionamentoBooster, PosicaoBitAcionamentoBooster));
        }

        /// <summary>
        /// Builds the fourth byte. It carries the V2 air-conditioning bit, which
        /// CoerceAcionamentoArCondEletroV2 reads back; the V1 bit lives in the third byte.
        /// </summary>
        public static byte CoerceConfiguracoes4Back(TipoMapa tipoMapaIgnicao, SincronismoFase sincronismoFase,
            SincronismoInjecao sincronismoInjecao, TipoMotor tipoMotor, TipoCarga cargaMapaNitroPwm,
            TipoCarga cargaMapaComandoVariavel, bool acionamentoArCondicionadoEletroV2,
            ComandoVariavel.ModoAcionamentoOptions modoAcionamentoComandoVariavel)
        {
            return (byte)(Bit(tipoMapaIgnicao, PosicaoBitTipoMapaIgnicao)
                | Bit(sincronismoInjecao, PosicaoBitBordaSincronismoFase)
                | Bit(acionamentoArCondicionadoEletroV2, PosicaoBitAcionamentoArCondEletroV2)
                | Bit(sincronismoFase, PosicaoBitSincronismoFase)
                | Bit(cargaMapaComandoVariavel, PosicaoBitComandoVariavelCargaMapa)
                | Bit(modoAcionamentoComandoVariavel, PosicaoBitComandoVariavelModoAcionamento)
                | Bit(tipoMotor, PosicaoBitTipoMotor)
                | Bit(cargaMapaNitroPwm, PosicaoBitNitroPwmCargaMapa));
        }

        /// <summary>
        /// Builds the fifth byte. Speed control activation sets its bit only for TempoTodo, and
        /// every other member writes 0. CoerceModoFuncaoStartStop reads the start/stop bit back as
        /// member 0 or 1.
        /// </summary>
        public static byte CoerceConfiguracoes5Back(bool enablePorcentagemNitroMarchas,
            bool saidaTemporizadaAcionarComReducaoDaCarga, bool paraquedasAcionarComReducaoDaCarga,
            bool corteSegurancaAcionarComReducaoDaCarga, bool modoAvancadoTwoStep, ModoFuncaoStartStop modoStartStop,
            ControleVelocidadeAtivacao ativacaoControleVelocidade, bool multiplosDentes)
        {
            return (byte)(Bit(enablePorcentagemNitroMarchas, PosicaoBitEnablePorcentagemNitroMarchas)
                | Bit(saidaTemporizadaAcionarComReducaoDaCarga, PosicaoBitSaidaTemporizadaAcionarComReducaoDaCarga)
                | Bit(paraquedasAcionarComReducaoDaCarga, PosicaoBitParaquedasAcionarComReducaoDaCarga)
                | Bit(corteSegurancaAcionarComReducaoDaCarga, PosicaoBitCorteSegurancaAcionarComReducaoDaCarga)
                | Bit(modoAvancadoTwoStep, PosicaoBit2StepModoAvancado)
                | Bit(modoStartStop, PosicaoBitModoFuncaoStartStop)
                | Bit(ativacaoControleVelocidade == ControleVelocidadeAtivacao.TempoTodo, PosicaoBitControleVelocidadeAtivacao)
                | Bit(multiplosDentes, PosicaoBitFaseMultiDentes));
        }

        /// <summary>Os bits das funções que vieram depois do byte só são gravados a partir da versão delas.</summary>
        public static uint CoerceConfiguracoes6Back(this bool ativarTransBrake3Step, bool ativarTransBrake2Step,
            bool ativarControleAlinhamento3Step, bool ativarControleAlinhamento2Step, bool eixoLeituraVelocidade,
            ModoDelayNitro modoDelayNitro, bool manterCorteBotaoApertado, bool saidaTemporizadaAcionamentoInvertido,
            SemVersion versao)
        {
            // Before each feature's version, its term is 0 whatever the argument. For example,
            // eixoLeituraVelocidade true on a device older than VersaoEixoLeituraVelocidade leaves
            // that bit clear. The four 2-step and 3-step bits are written on every version.
            return (uint)(Bit(ativarTransBrake3Step, PosicaoBitAtivarTransBrake3Step)
                | Bit(ativarTransBrake2Step, PosicaoBitAtivarTransBrake2Step)
                | Bit(ativarControleAlinhamento3Step, PosicaoBitAtivarControleAlinhamento3Step)
                | Bit(ativarControleAlinhamento2Step, PosicaoBitAtivarControleAlinhamento2Step)
                | (versao >= VersaoEixoLeituraVelocidade ? Bit(eixoLeituraVelocidade, PosicaoBitEixoLeituraVelocidade) : 0)
                | (versao >= VersaoModoDelayNitroPwm ? Bit(modoDelayNitro, PosicaoBitModoDelayNitroPwm) : 0)
                | (versao >= VersaoManterCorteBotaoApertado ? Bit(manterCorteBotaoApertado, PosicaoBitManterCorteBotaoApertado) : 0)
                | (versao >= VersaoSaidaTemporizadaAcionamentoInvertido ? Bit(saidaTemporizadaAcionamentoInvertido, PosicaoBitSaidaTemporizadaAcionamentoInvertido) : 0));
        }

        /// <summary>
        /// Configurações da borboleta eletrônica. A lenta automática (por rotação) só existe antes de
        /// <see cref="VersaoBorboletaSemAutomatico"/>; o limitador da borboleta desligado é lido como 900 rpm.
        /// </summary>
        public static ushort CoerceConfiguracoesBeBack(SemVersion versao, ModoControleMarchaLenta modo,
            ushort rpmLimitadorRotacao, decimal correcaoArCondicionado)
        {
            // LentaPorTemperatura sets the disable-rpm bit. LentaPorRPM sets the automatic bit
            // only below VersaoBorboletaSemAutomatico, so on newer versions that mode writes
            // neither bit. The air-conditioning bit is on only for a correction above zero, so a
            // negative correction leaves it clear.
            return (ushort)(Bit(modo == ModoControleMarchaLenta.LentaPorTemperatura, PosicaoBitDesabilitarRpmBe)
                | Bit(correcaoArCondicionado > 0, PosicaoBitArCondicionadoBe)
                | Bit(rpmLimitadorRotacao != RpmLimitadorRotacaoBeDesligado, PosicaoBitLimitadorRotacaoBe)
                | Bit(versao < VersaoBorboletaSemAutomatico && modo == ModoControleMarchaLenta.LentaPorRPM, PosicaoBitAutomaticaBe));
        }

        /// <summary>
        /// Builds the EBC configuration word. The parachute bit is on when the activation delay is
        /// above zero, and the brake output bit is written only from VersaoControlePressaoFreio on.
        /// </summary>
        public static ushort CoerceEbcConfiguracoes(decimal paraquedasAcionamentoApos, TipoBuscaPressao buscaPressao,
            bool iniciarDataLogger, bool controleFreioAtivarSaida, EbcControlePressaoTracaoModoAtivacaoOptions modoAtivacaoTracao,
            TipoControlePressao tipoControleTracao, SemVersion versao)
        {
            return (ushort)(Bit(buscaPressao, PosicaoBitEbcTipoBuscaoPressao)
                | (versao >= VersaoControlePressaoFreio ? Bit(controleFreioAtivarSaida, PosicaoBitControleFreioAtivarSaida) : 0)
                | Bit(iniciarDataLogger, PosicaoBitEbcIniciarDatalogger)
                | BitsModoAtivacaoTracao(modoAtivacaoTracao)
                | Bit(paraquedasAcionamentoApos > 0, PosicaoBitEbcAcionamentoParaquedasAtivo)
                | Bit(tipoControleTracao, PosicaoBitEbcControlePressaoTracaoTipoControle));
        }

        /// <summary>
        /// Encodes three traction modes in two bits. Desativado sets neither bit, TempoTodo sets
        /// both the active and the all-time bits, and any other member sets only the active bit.
        /// </summary>
        private static int BitsModoAtivacaoTracao(EbcControlePressaoTracaoModoAtivacaoOptions modoAtivacao)
        {
            return Bit(modoAtivacao != EbcControlePressaoTracaoModoAtivacaoOptions.Desativado, PosicaoBitEbcControlePressaoTracaoAtivo)
                | Bit(modoAtivacao == EbcControlePressaoTracaoModoAtivacaoOptions.TempoTodo, PosicaoBitEbcControlePressaoTracaoTempoTodo);
        }

        /// <summary>
        /// Reverses BitsModoAtivacaoTracao. The active bit is checked first, so a value with only
        /// the all-time bit set still reads as Desativado, and the active bit alone reads as
        /// SomenteAposTwoStep.
        /// </summary>
        private static EbcControlePressaoTracaoModoAtivacaoOptions ConvertToModoAtivacaoTracao(uint valor)
        {
            if (!ConvertToBool(valor, PosicaoBitEbcControlePressaoTracaoAtivo))
            {
                return EbcControlePressaoTracaoModoAtivacaoOptions.Desativado;
            }
            return ConvertToBool(valor, PosicaoBitEbcControlePressaoTracaoTempoTodo)
                ? EbcControlePressaoTracaoModoAtivacaoOptions.TempoTodo
                : EbcControlePressaoTracaoModoAtivacaoOptions.SomenteAposTwoStep;
        }

        /// <summary>
        /// Reads back the V1 bit that CoerceConfiguracoes3Back writes into the third byte.
        /// </summary>
        public static bool CoerceAcionamentoArCondEletroV1(byte configuracoes3)
        {
            return ConvertToBool(configuracoes3, PosicaoBitAcionamentoArCondEletroV1);
        }

        public static bool CoerceAcionamentoArCondEletroV2(byte configuracoes4)
        {
            return ConvertToBool(configuracoes4, PosicaoBitAcionamentoArCondEletroV2);
        }

        public static ModoFuncaoStartStop CoerceModoFuncaoStartStop(byte configuracoes5)
        {
            return ConvertToEnum<ModoFuncaoStartStop>(configuracoes5, PosicaoBitModoFuncaoStartStop);
        }

        /// <summary>
        /// The version test short-circuits, so before VersaoEixoLeituraVelocidade the result is
        /// false even when the bit is set, mirroring the gate in CoerceConfiguracoes6Back.
        /// </summary>
        public static bool CoerceEixoLeituraVelocidade(uint configuracoes6, SemVersion versao)
        {
            return versao >= VersaoEixoLeituraVelocidade && ConvertToBool(configuracoes6, PosicaoBitEixoLeituraVelocidade);
        }

        /// <summary>
        /// These single-byte fields hold the enum's underlying number unchanged. An enum value
        /// above 255 would not fit the byte.
        /// </summary>
        public static byte CoerceTipoInjecaoMotorBack(TipoInjecaoMotor tipoInjecaoMotor)
        {
            return (byte)tipoInjecaoMotor;
        }

        public static byte CoerceModoInjecaoBack(ModoInjecao modoInjecao)
        {
            return (byte)modoInjecao;
        }

        public static byte CoerceTipoIgnicaoBack(TipoIgnicao tipoIgnicao)
        {
            return (byte)tipoIgnicao;
        }

        public static byte CoerceModoLimitadorRotacaoBack(ModoLimitadorRotacao modoLimitadorRotacao)
        {
            return (byte)modoLimitadorRotacao;
        }

        public static byte CoerceModoControleTracaoPontoBack(ModoControleTracaoPonto modo)
        {
            return (byte)modo;
        }

        public static byte CoerceFaseComandoBack(FaseComando faseComando)
        {
            return (byte)faseComando;
        }
    }
}
