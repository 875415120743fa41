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
    public class AjusteContentStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AjusteContentStrings() {
        }

        /// <summary>
        ///   Retorna a instância de ResourceManager armazenadas em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InjecaoCompleta.Resources.Strings.AjusteContentStrings", typeof(AjusteContentStrings).Assembly);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Abrir....
        /// </summary>
        public static string AbrirMapa {
            get {
                return ResourceManager.GetString("AbrirMapa", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro ao abrir o mapa.
        /// </summary>
        public static string AbrirMapaErroDlgTitle {
            get {
                return ResourceManager.GetString("AbrirMapaErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Alterações do tempo real salvas no mapa {0} do módulo.
        /// </summary>
        public static string AlteracoesTempoRealSalvas {
            get {
                return ResourceManager.GetString("AlteracoesTempoRealSalvas", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Arquivo:.
        /// </summary>
        public static string ArquivoAtualLabel {
            get {
                return ResourceManager.GetString("ArquivoAtualLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Arquivo.
        /// </summary>
        public static string ArquivoLabel {
            get {
                return ResourceManager.GetString("ArquivoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter para a versão do módulo.
        /// </summary>
        public static string AtualizarMapa {
            get {
                return ResourceManager.GetString("AtualizarMapa", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Automapeamento.
        /// </summary>
        public static string Automapeamento {
            get {
                return ResourceManager.GetString("Automapeamento", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Automapeamento encerrado: {0} correções.
        /// </summary>
        public static string AutomapeamentoConcluido {
            get {
                return ResourceManager.GetString("AutomapeamentoConcluido", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Automapeamento.
        /// </summary>
        public static string AutomapeamentoDlgTitle {
            get {
                return ResourceManager.GetString("AutomapeamentoDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Calibrações.
        /// </summary>
        public static string CalibracoesLabel {
            get {
                return ResourceManager.GetString("CalibracoesLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Borboleta.
        /// </summary>
        public static string CalibrarBorboleta {
            get {
                return ResourceManager.GetString("CalibrarBorboleta", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor MAP.
        /// </summary>
        public static string CalibrarMap {
            get {
                return ResourceManager.GetString("CalibrarMap", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Pedal/TPS.
        /// </summary>
        public static string CalibrarPedal {
            get {
                return ResourceManager.GetString("CalibrarPedal", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ponto.
        /// </summary>
        public static string CalibrarPonto {
            get {
                return ResourceManager.GetString("CalibrarPonto", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sonda.
        /// </summary>
        public static string CalibrarSonda {
            get {
                return ResourceManager.GetString("CalibrarSonda", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Periféricos CAN.
        /// </summary>
        public static string CanConfig {
            get {
                return ResourceManager.GetString("CanConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Cancelar.
        /// </summary>
        public static string Cancelar {
            get {
                return ResourceManager.GetString("Cancelar", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A conexão com o módulo foi perdida e o tempo real foi desativado..
        /// </summary>
        public static string ConexaoPerdidaDlgMsg {
            get {
                return ResourceManager.GetString("ConexaoPerdidaDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escalas.
        /// </summary>
        public static string ConfigurarEscalas {
            get {
                return ResourceManager.GetString("ConfigurarEscalas", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O mapa é da versão {0} ({1}) e o módulo conectado é da versão {2} ({3}). Deseja converter o mapa para a versão do módulo?.
        /// </summary>
        public static string ConverterMapaDlgMsg {
            get {
                return ResourceManager.GetString("ConverterMapaDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Versão do mapa.
        /// </summary>
        public static string ConverterMapaDlgTitle {
            get {
                return ResourceManager.GetString("ConverterMapaDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Enviar mapa.
        /// </summary>
        public static string EnviarMapa {
            get {
                return ResourceManager.GetString("EnviarMapa", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro ao enviar o mapa.
        /// </summary>
        public static string EnviarMapaErroDlgTitle {
            get {
                return ResourceManager.GetString("EnviarMapaErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Enviar alterações pendentes.
        /// </summary>
        public static string EnviarPendentes {
            get {
                return ResourceManager.GetString("EnviarPendentes", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro.
        /// </summary>
        public static string ErroDlgTitle {
            get {
                return ResourceManager.GetString("ErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ferramentas.
        /// </summary>
        public static string FerramentasLabel {
            get {
                return ResourceManager.GetString("FerramentasLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapas (*.ms8;*.pms8;*.mac;*.pmac)|*.ms8;*.pms8;*.mac;*.pmac|Mapa (*.ms8)|*.ms8|Mapa com senha (*.pms8)|*.pms8|Mapa SFI (*.mac)|*.mac|Mapa SFI com senha (*.pmac)|*.pmac.
        /// </summary>
        public static string FiltroMapas {
            get {
                return ResourceManager.GetString("FiltroMapas", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa (*.ms8)|*.ms8|Mapa com senha (*.pms8)|*.pms8.
        /// </summary>
        public static string FiltroSalvarMapas {
            get {
                return ResourceManager.GetString("FiltroSalvarMapas", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Inverter linhas dos mapas.
        /// </summary>
        public static string InverterLinhas {
            get {
                return ResourceManager.GetString("InverterLinhas", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O mapa tem alterações que não foram salvas. Deseja descartá-las?.
        /// </summary>
        public static string MapaAlteradoDlgMsg {
            get {
                return ResourceManager.GetString("MapaAlteradoDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa alterado.
        /// </summary>
        public static string MapaAlteradoDlgTitle {
            get {
                return ResourceManager.GetString("MapaAlteradoDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa {0} ativado no módulo.
        /// </summary>
        public static string MapaAtivoTrocado {
            get {
                return ResourceManager.GetString("MapaAtivoTrocado", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa convertido para a versão {0} ({1}).
        /// </summary>
        public static string MapaConvertido {
            get {
                return ResourceManager.GetString("MapaConvertido", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa gravado no módulo (mapa {0}).
        /// </summary>
        public static string MapaEnviado {
            get {
                return ResourceManager.GetString("MapaEnviado", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa lido do módulo:.
        /// </summary>
        public static string MapaLidoLabel {
            get {
                return ResourceManager.GetString("MapaLidoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa {0} recebido do módulo.
        /// </summary>
        public static string MapaRecebido {
            get {
                return ResourceManager.GetString("MapaRecebido", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa salvo em {0}.
        /// </summary>
        public static string MapaSalvo {
            get {
                return ResourceManager.GetString("MapaSalvo", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro de comunicação com o módulo.
        /// </summary>
        public static string ModuloErroDlgTitle {
            get {
                return ResourceManager.GetString("ModuloErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Módulo.
        /// </summary>
        public static string ModuloLabel {
            get {
                return ResourceManager.GetString("ModuloLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Motor de passo +.
        /// </summary>
        public static string MotorPassoAvancar {
            get {
                return ResourceManager.GetString("MotorPassoAvancar", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Motor de passo -.
        /// </summary>
        public static string MotorPassoRetroceder {
            get {
                return ResourceManager.GetString("MotorPassoRetroceder", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Mapa.
        /// </summary>
        public static string NomeMapaPadrao {
            get {
                return ResourceManager.GetString("NomeMapaPadrao", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Novo.
        /// </summary>
        public static string NovoMapa {
            get {
                return ResourceManager.GetString("NovoMapa", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Parâmetros padrão.
        /// </summary>
        public static string ParametersToDefault {
            get {
                return ResourceManager.GetString("ParametersToDefault", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Parâmetros padrão restaurados no módulo.
        /// </summary>
        public static string ParametersToDefaultConcluido {
            get {
                return ResourceManager.GetString("ParametersToDefaultConcluido", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Os parâmetros do módulo voltarão aos valores padrão. Deseja continuar?.
        /// </summary>
        public static string ParametersToDefaultDlgMsg {
            get {
                return ResourceManager.GetString("ParametersToDefaultDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Parâmetros padrão.
        /// </summary>
        public static string ParametersToDefaultDlgTitle {
            get {
                return ResourceManager.GetString("ParametersToDefaultDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Receber mapa.
        /// </summary>
        public static string ReceberMapa {
            get {
                return ResourceManager.GetString("ReceberMapa", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro ao receber o mapa.
        /// </summary>
        public static string ReceberMapaErroDlgTitle {
            get {
                return ResourceManager.GetString("ReceberMapaErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Salvar.
        /// </summary>
        public static string Salvar {
            get {
                return ResourceManager.GetString("Salvar", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Salvar alterações do tempo real.
        /// </summary>
        public static string SalvarAlteracoesTempoReal {
            get {
                return ResourceManager.GetString("SalvarAlteracoesTempoReal", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Salvar como....
        /// </summary>
        public static string SalvarComo {
            get {
                return ResourceManager.GetString("SalvarComo", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro ao salvar o mapa.
        /// </summary>
        public static string SalvarMapaErroDlgTitle {
            get {
                return ResourceManager.GetString("SalvarMapaErroDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Tabelas de correção da sonda.
        /// </summary>
        public static string TabelasCorrecaoSonda {
            get {
                return ResourceManager.GetString("TabelasCorrecaoSonda", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Tempo real.
        /// </summary>
        public static string TempoReal {
            get {
                return ResourceManager.GetString("TempoReal", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Tempo real.
        /// </summary>
        public static string TempoRealDlgTitle {
            get {
                return ResourceManager.GetString("TempoRealDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O tempo real está ativo: o novo mapa será enviado ao módulo. Deseja continuar?.
        /// </summary>
        public static string TempoRealNovoMapaDlgMsg {
            get {
                return ResourceManager.GetString("TempoRealNovoMapaDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Restaurar padrão.
        /// </summary>
        public static string ToDefault {
            get {
                return ResourceManager.GetString("ToDefault", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Valores padrão restaurados no módulo.
        /// </summary>
        public static string ToDefaultConcluido {
            get {
                return ResourceManager.GetString("ToDefaultConcluido", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Os parâmetros e o mapa do módulo voltarão aos valores padrão. Deseja continuar?.
        /// </summary>
        public static string ToDefaultDlgMsg {
            get {
                return ResourceManager.GetString("ToDefaultDlgMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Restaurar padrão.
        /// </summary>
        public static string ToDefaultDlgTitle {
            get {
                return ResourceManager.GetString("ToDefaultDlgTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Trocar mapa ativo.
        /// </summary>
        public static string TrocarMapaAtivo {
            get {
                return ResourceManager.GetString("TrocarMapaAtivo", resourceCulture);
            }
        }
    }
}
