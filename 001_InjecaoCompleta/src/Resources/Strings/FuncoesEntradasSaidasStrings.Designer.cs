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
    public class FuncoesEntradasSaidasStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FuncoesEntradasSaidasStrings() {
        }

        /// <summary>
        ///   Retorna a instância de ResourceManager armazenadas em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InjecaoCompleta.Resources.Strings.FuncoesEntradasSaidasStrings", typeof(FuncoesEntradasSaidasStrings).Assembly);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Acionamento por MAP.
        /// </summary>
        public static string AcionamentoMapLabel {
            get {
                return ResourceManager.GetString("AcionamentoMapLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações das Entradas.
        /// </summary>
        public static string ConfiguracoesEntradasLabel {
            get {
                return ResourceManager.GetString("ConfiguracoesEntradasLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Configurações das Saídas.
        /// </summary>
        public static string ConfiguracoesSaidasLabel {
            get {
                return ResourceManager.GetString("ConfiguracoesSaidasLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Injeção {0}.
        /// </summary>
        public static string InjecaoLabel {
            get {
                return ResourceManager.GetString("InjecaoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Customizado.
        /// </summary>
        public static string SensorTemperaturaCustomizadoLabel {
            get {
                return ResourceManager.GetString("SensorTemperaturaCustomizadoLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Fiat.
        /// </summary>
        public static string SensorTemperaturaFiatLabel {
            get {
                return ResourceManager.GetString("SensorTemperaturaFiatLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a GM.
        /// </summary>
        public static string SensorTemperaturaGmLabel {
            get {
                return ResourceManager.GetString("SensorTemperaturaGmLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Volkswagen.
        /// </summary>
        public static string SensorTemperaturaVolkswagenLabel {
            get {
                return ResourceManager.GetString("SensorTemperaturaVolkswagenLabel", resourceCulture);
            }
        }
    }
}
