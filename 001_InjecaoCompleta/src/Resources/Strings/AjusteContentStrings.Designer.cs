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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escalas.
        /// </summary>
        public static string ConfigurarEscalas {
            get {
                return ResourceManager.GetString("ConfigurarEscalas", resourceCulture);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Enviar alterações pendentes.
        /// </summary>
        public static string EnviarPendentes {
            get {
                return ResourceManager.GetString("EnviarPendentes", resourceCulture);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Inverter linhas dos mapas.
        /// </summary>
        public static string InverterLinhas {
            get {
                return ResourceManager.GetString("InverterLinhas", resourceCulture);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Receber mapa.
        /// </summary>
        public static string ReceberMapa {
            get {
                return ResourceManager.GetString("ReceberMapa", resourceCulture);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Restaurar padrão.
        /// </summary>
        public static string ToDefault {
            get {
                return ResourceManager.GetString("ToDefault", resourceCulture);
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
