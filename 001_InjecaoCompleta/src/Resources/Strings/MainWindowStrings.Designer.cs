namespace InjecaoCompleta.Resources.Strings {
    /// <summary>
    ///   Uma classe de recurso fortemente tipada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MainWindowStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainWindowStrings() {
        }

        /// <summary>
        ///   Retorna a instância de ResourceManager armazenadas em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InjecaoCompleta.Resources.Strings.MainWindowStrings", typeof(MainWindowStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ajuste de Injeção Individual.
        /// </summary>
        public static string AjusteInjecaoIndividualLabel {
            get {
                return ResourceManager.GetString("AjusteInjecaoIndividualLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ajuste Rápido da Injeção.
        /// </summary>
        public static string AjusteRapidoInjecao {
            get {
                return ResourceManager.GetString("AjusteRapidoInjecao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ajustes Individuais por Saída.
        /// </summary>
        public static string AjustesIndividuaisporSaidaHeader {
            get {
                return ResourceManager.GetString("AjustesIndividuaisporSaidaHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Antilag.
        /// </summary>
        public static string Antilag {
            get {
                return ResourceManager.GetString("Antilag", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atuador Ford V8.
        /// </summary>
        public static string AtuadorFordV8Label {
            get {
                return ResourceManager.GetString("AtuadorFordV8Label", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Auxiliar de Partida.
        /// </summary>
        public static string AuxiliarPartidaLabel {
            get {
                return ResourceManager.GetString("AuxiliarPartidaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Borboleta Eletrônica.
        /// </summary>
        public static string BorboletaLabel {
            get {
                return ResourceManager.GetString("BorboletaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Check Control.
        /// </summary>
        public static string CheckControl {
            get {
                return ResourceManager.GetString("CheckControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Comando Variável.
        /// </summary>
        public static string ComandoVariavel {
            get {
                return ResourceManager.GetString("ComandoVariavel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Comando Variável por MAP {0}.
        /// </summary>
        public static string ComandoVariavelporMAPHeader {
            get {
                return ResourceManager.GetString("ComandoVariavelporMAPHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Comando Variável por TPS {0}.
        /// </summary>
        public static string ComandoVariavelporTPSHeader {
            get {
                return ResourceManager.GetString("ComandoVariavelporTPSHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Complementares.
        /// </summary>
        public static string ComplementaresLabel {
            get {
                return ResourceManager.GetString("ComplementaresLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações da Ignição.
        /// </summary>
        public static string ConfiguracoesIgnicao {
            get {
                return ResourceManager.GetString("ConfiguracoesIgnicao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações da Injeção.
        /// </summary>
        public static string ConfiguracoesInjecao {
            get {
                return ResourceManager.GetString("ConfiguracoesInjecao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações.
        /// </summary>
        public static string ConfiguracoesLabel {
            get {
                return ResourceManager.GetString("ConfiguracoesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações do Motor.
        /// </summary>
        public static string ConfiguracoesMotorLabel {
            get {
                return ResourceManager.GetString("ConfiguracoesMotorLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor de Velocidade.
        /// </summary>
        public static string ConfiguracoesSensorVelocidade {
            get {
                return ResourceManager.GetString("ConfiguracoesSensorVelocidade", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Controle de Booster.
        /// </summary>
        public static string ControleBooster {
            get {
                return ResourceManager.GetString("ControleBooster", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Controle de Nitro.
        /// </summary>
        public static string ControleNitro {
            get {
                return ResourceManager.GetString("ControleNitro", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Controle de Tração por Ponto.
        /// </summary>
        public static string ControleTracaoPonto {
            get {
                return ResourceManager.GetString("ControleTracaoPonto", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Controle de Velocidade.
        /// </summary>
        public static string ControleVelocidade {
            get {
                return ResourceManager.GetString("ControleVelocidade", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção Após 2-Step.
        /// </summary>
        public static string Correcao2stepLabel {
            get {
                return ResourceManager.GetString("Correcao2stepLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ângulo de Injeção x RPM.
        /// </summary>
        public static string CorrecaoAnguloInjecaoxRPM {
            get {
                return ResourceManager.GetString("CorrecaoAnguloInjecaoxRPM", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção de Ignição.
        /// </summary>
        public static string CorrecaoIgnicao {
            get {
                return ResourceManager.GetString("CorrecaoIgnicao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção Após a Partida.
        /// </summary>
        public static string CorrecaoInjecaoPartida {
            get {
                return ResourceManager.GetString("CorrecaoInjecaoPartida", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção x Bateria.
        /// </summary>
        public static string CorrecaoInjecaoxBateria {
            get {
                return ResourceManager.GetString("CorrecaoInjecaoxBateria", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção x MAP.
        /// </summary>
        public static string CorrecaoInjecaoxMAP {
            get {
                return ResourceManager.GetString("CorrecaoInjecaoxMAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção x RPM.
        /// </summary>
        public static string CorrecaoInjecaoxRPM {
            get {
                return ResourceManager.GetString("CorrecaoInjecaoxRPM", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção x TPS.
        /// </summary>
        public static string CorrecaoInjecaoxTPS {
            get {
                return ResourceManager.GetString("CorrecaoInjecaoxTPS", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção do Ponto x MAP.
        /// </summary>
        public static string CorrecaoPontoxMAP {
            get {
                return ResourceManager.GetString("CorrecaoPontoxMAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção do Ponto x TPS.
        /// </summary>
        public static string CorrecaoPontoxTPS {
            get {
                return ResourceManager.GetString("CorrecaoPontoxTPS", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção de Ignição por Temperatura do Ar.
        /// </summary>
        public static string CorrecaodeIgnicaoporTemperaturadoArHeader {
            get {
                return ResourceManager.GetString("CorrecaodeIgnicaoporTemperaturadoArHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção de Ignição por Temperatura do Motor.
        /// </summary>
        public static string CorrecaodeIgnicaoporTemperaturadoMotorHeader {
            get {
                return ResourceManager.GetString("CorrecaodeIgnicaoporTemperaturadoMotorHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Corte de Aquecimento.
        /// </summary>
        public static string CorteAquecimento {
            get {
                return ResourceManager.GetString("CorteAquecimento", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Corte de Arrancada.
        /// </summary>
        public static string CorteArrancada {
            get {
                return ResourceManager.GetString("CorteArrancada", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Corte na Desaceleração.
        /// </summary>
        public static string CorteDesaceleracao {
            get {
                return ResourceManager.GetString("CorteDesaceleracao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Corte de Segurança Após 2-Step.
        /// </summary>
        public static string CorteSegurancaLabel {
            get {
                return ResourceManager.GetString("CorteSegurancaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Datalogger.
        /// </summary>
        public static string Datalogger {
            get {
                return ResourceManager.GetString("Datalogger", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Débito de Combustível.
        /// </summary>
        public static string DebitoCombustivel {
            get {
                return ResourceManager.GetString("DebitoCombustivel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O driver USB do módulo não foi encontrado na pasta {0}..
        /// </summary>
        public static string DriverNotFoundDlgMsg {
            get {
                return ResourceManager.GetString("DriverNotFoundDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a EBC.
        /// </summary>
        public static string EbcLabel {
            get {
                return ResourceManager.GetString("EbcLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a EGS.
        /// </summary>
        public static string EgsLabel {
            get {
                return ResourceManager.GetString("EgsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Eletroventilador.
        /// </summary>
        public static string Eletroventilador {
            get {
                return ResourceManager.GetString("Eletroventilador", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Funções de Arrancada.
        /// </summary>
        public static string FuncoesArrancadaLabel {
            get {
                return ResourceManager.GetString("FuncoesArrancadaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção de Partida x Temperatura.
        /// </summary>
        public static string InjecaoPartidaxTemperatura {
            get {
                return ResourceManager.GetString("InjecaoPartidaxTemperatura", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção Rápida.
        /// </summary>
        public static string InjecaoRapida {
            get {
                return ResourceManager.GetString("InjecaoRapida", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção x MAP {0}.
        /// </summary>
        public static string InjecaoxMAPLabel {
            get {
                return ResourceManager.GetString("InjecaoxMAPLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção x TPS {0}.
        /// </summary>
        public static string InjecaoxTPSLabel {
            get {
                return ResourceManager.GetString("InjecaoxTPSLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção x Temperatura do Ar.
        /// </summary>
        public static string InjecaoxTemperaturaAr {
            get {
                return ResourceManager.GetString("InjecaoxTemperaturaAr", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção x Temperatura do Motor.
        /// </summary>
        public static string InjecaoxTemperaturaMotor {
            get {
                return ResourceManager.GetString("InjecaoxTemperaturaMotor", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Instalação do driver USB.
        /// </summary>
        public static string InstallDriverDlgTitle {
            get {
                return ResourceManager.GetString("InstallDriverDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Limitador de Rotação.
        /// </summary>
        public static string LimitadorRotacao {
            get {
                return ResourceManager.GetString("LimitadorRotacao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O mapa base não foi encontrado. Será criado um mapa com os valores padrão..
        /// </summary>
        public static string MapaBaseNotFoundDlgMsg {
            get {
                return ResourceManager.GetString("MapaBaseNotFoundDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa base não encontrado.
        /// </summary>
        public static string MapaBaseNotFoundDlgTitle {
            get {
                return ResourceManager.GetString("MapaBaseNotFoundDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Defasagem x MAP.
        /// </summary>
        public static string MapaDefasagemMapLabel {
            get {
                return ResourceManager.GetString("MapaDefasagemMapLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Defasagem x TPS.
        /// </summary>
        public static string MapaDefasagemTpsLabel {
            get {
                return ResourceManager.GetString("MapaDefasagemTpsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Correção da Injeção do Nitro.
        /// </summary>
        public static string MapaNitroCorrecaoInjecaoLabel {
            get {
                return ResourceManager.GetString("MapaNitroCorrecaoInjecaoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa PWM do Nitro.
        /// </summary>
        public static string MapaPWMNitroLabel {
            get {
                return ResourceManager.GetString("MapaPWMNitroLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa de Ponto.
        /// </summary>
        public static string MapaPonto {
            get {
                return ResourceManager.GetString("MapaPonto", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapas de Ignição.
        /// </summary>
        public static string MapasIgnicaoLabel {
            get {
                return ResourceManager.GetString("MapasIgnicaoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapas de Injeção.
        /// </summary>
        public static string MapasInjecaoLabel {
            get {
                return ResourceManager.GetString("MapasInjecaoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nitro PWM.
        /// </summary>
        public static string NitroPwmLabel {
            get {
                return ResourceManager.GetString("NitroPwmLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a PWM x MAP.
        /// </summary>
        public static string PWMxMAPLabel {
            get {
                return ResourceManager.GetString("PWMxMAPLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Painel CAN.
        /// </summary>
        public static string PainelCanStrings {
            get {
                return ResourceManager.GetString("PainelCanStrings", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto na Lenta.
        /// </summary>
        public static string PontoLenta {
            get {
                return ResourceManager.GetString("PontoLenta", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto de Partida x Temperatura.
        /// </summary>
        public static string PontoPartidaxTemperatura {
            get {
                return ResourceManager.GetString("PontoPartidaxTemperatura", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto x MAP.
        /// </summary>
        public static string PontoxMAPLabel {
            get {
                return ResourceManager.GetString("PontoxMAPLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto x MAP (RPM).
        /// </summary>
        public static string PontoxMAPLabelRPM {
            get {
                return ResourceManager.GetString("PontoxMAPLabelRPM", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto x TPS.
        /// </summary>
        public static string PontoxTPSLabel {
            get {
                return ResourceManager.GetString("PontoxTPSLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto x TPS (RPM).
        /// </summary>
        public static string PontoxTPSLabelRPM {
            get {
                return ResourceManager.GetString("PontoxTPSLabelRPM", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Saída Temporizada.
        /// </summary>
        public static string SaidaTemporizadaLabel {
            get {
                return ResourceManager.GetString("SaidaTemporizadaLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esquema de Entradas e Saídas.
        /// </summary>
        public static string SchemaIOViewTitle {
            get {
                return ResourceManager.GetString("SchemaIOViewTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensores e Calibrações.
        /// </summary>
        public static string SensoresECalibracoesLabel {
            get {
                return ResourceManager.GetString("SensoresECalibracoesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Shift Light.
        /// </summary>
        public static string ShiftLightControlLabel {
            get {
                return ResourceManager.GetString("ShiftLightControlLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sonda por MAP.
        /// </summary>
        public static string SondaporMAPHeader {
            get {
                return ResourceManager.GetString("SondaporMAPHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sonda por TPS.
        /// </summary>
        public static string SondaporTPSHeader {
            get {
                return ResourceManager.GetString("SondaporTPSHeader", resourceCulture);
            }
        }
    }
}
