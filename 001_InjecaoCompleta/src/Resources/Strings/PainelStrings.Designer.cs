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
    public class PainelStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PainelStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenadas em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InjecaoCompleta.Resources.Strings.PainelStrings", typeof(PainelStrings).Assembly);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 10.
        /// </summary>
        public static string Can10Label {
            get {
                return ResourceManager.GetString("Can10Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 11.
        /// </summary>
        public static string Can11Label {
            get {
                return ResourceManager.GetString("Can11Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 12.
        /// </summary>
        public static string Can12Label {
            get {
                return ResourceManager.GetString("Can12Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 1.
        /// </summary>
        public static string Can1Label {
            get {
                return ResourceManager.GetString("Can1Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 2.
        /// </summary>
        public static string Can2Label {
            get {
                return ResourceManager.GetString("Can2Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 3.
        /// </summary>
        public static string Can3Label {
            get {
                return ResourceManager.GetString("Can3Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 4.
        /// </summary>
        public static string Can4Label {
            get {
                return ResourceManager.GetString("Can4Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 5.
        /// </summary>
        public static string Can5Label {
            get {
                return ResourceManager.GetString("Can5Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 6.
        /// </summary>
        public static string Can6Label {
            get {
                return ResourceManager.GetString("Can6Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 7.
        /// </summary>
        public static string Can7Label {
            get {
                return ResourceManager.GetString("Can7Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 8.
        /// </summary>
        public static string Can8Label {
            get {
                return ResourceManager.GetString("Can8Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a CAN 9.
        /// </summary>
        public static string Can9Label {
            get {
                return ResourceManager.GetString("Can9Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Entrada {0}.
        /// </summary>
        public static string EntradaLabel {
            get {
                return ResourceManager.GetString("EntradaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 10.
        /// </summary>
        public static string SensorExterno10Prefix {
            get {
                return ResourceManager.GetString("SensorExterno10Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 11.
        /// </summary>
        public static string SensorExterno11Prefix {
            get {
                return ResourceManager.GetString("SensorExterno11Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 12.
        /// </summary>
        public static string SensorExterno12Prefix {
            get {
                return ResourceManager.GetString("SensorExterno12Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 13.
        /// </summary>
        public static string SensorExterno13Prefix {
            get {
                return ResourceManager.GetString("SensorExterno13Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 14.
        /// </summary>
        public static string SensorExterno14Prefix {
            get {
                return ResourceManager.GetString("SensorExterno14Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 1.
        /// </summary>
        public static string SensorExterno1Prefix {
            get {
                return ResourceManager.GetString("SensorExterno1Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 2.
        /// </summary>
        public static string SensorExterno2Prefix {
            get {
                return ResourceManager.GetString("SensorExterno2Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 3.
        /// </summary>
        public static string SensorExterno3Prefix {
            get {
                return ResourceManager.GetString("SensorExterno3Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 4.
        /// </summary>
        public static string SensorExterno4Prefix {
            get {
                return ResourceManager.GetString("SensorExterno4Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 5.
        /// </summary>
        public static string SensorExterno5Prefix {
            get {
                return ResourceManager.GetString("SensorExterno5Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 6.
        /// </summary>
        public static string SensorExterno6Prefix {
            get {
                return ResourceManager.GetString("SensorExterno6Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 7.
        /// </summary>
        public static string SensorExterno7Prefix {
            get {
                return ResourceManager.GetString("SensorExterno7Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 8.
        /// </summary>
        public static string SensorExterno8Prefix {
            get {
                return ResourceManager.GetString("SensorExterno8Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sensor Externo 9.
        /// </summary>
        public static string SensorExterno9Prefix {
            get {
                return ResourceManager.GetString("SensorExterno9Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Serial RX1 EGT Meter.
        /// </summary>
        public static string SerialRx1EgtMeterLabel {
            get {
                return ResourceManager.GetString("SerialRx1EgtMeterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Serial RX1.
        /// </summary>
        public static string SerialRx1Label {
            get {
                return ResourceManager.GetString("SerialRx1Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Serial RX2 EGT Meter.
        /// </summary>
        public static string SerialRx2EgtMeterLabel {
            get {
                return ResourceManager.GetString("SerialRx2EgtMeterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Serial RX2.
        /// </summary>
        public static string SerialRx2Label {
            get {
                return ResourceManager.GetString("SerialRx2Label", resourceCulture);
            }
        }
    }
}
