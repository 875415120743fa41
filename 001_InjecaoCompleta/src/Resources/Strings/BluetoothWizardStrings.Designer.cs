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
    public class BluetoothWizardStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BluetoothWizardStrings() {
        }

        /// <summary>
        ///   Retorna a instância de ResourceManager armazenadas em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("InjecaoCompleta.Resources.Strings.BluetoothWizardStrings", typeof(BluetoothWizardStrings).Assembly);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Conexão Bluetooth.
        /// </summary>
        public static string ConnectionBluetoothTitle {
            get {
                return ResourceManager.GetString("ConnectionBluetoothTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possível obter as informações do módulo. Verifique a conexão e tente novamente..
        /// </summary>
        public static string ErrorGettingDeviceInfoMsg {
            get {
                return ResourceManager.GetString("ErrorGettingDeviceInfoMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Erro ao obter as informações do módulo.
        /// </summary>
        public static string ErrorGettingDeviceInfoTitle {
            get {
                return ResourceManager.GetString("ErrorGettingDeviceInfoTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Obtendo as informações do módulo....
        /// </summary>
        public static string GettingDeviceInfoMsg {
            get {
                return ResourceManager.GetString("GettingDeviceInfoMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O módulo está pronto para ser conectado por Bluetooth..
        /// </summary>
        public static string LastMsg {
            get {
                return ResourceManager.GetString("LastMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possível parear o computador com o módulo. Verifique se o Bluetooth do computador está ligado e tente novamente..
        /// </summary>
        public static string PairErrorMsg {
            get {
                return ResourceManager.GetString("PairErrorMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Pareando o computador com o módulo....
        /// </summary>
        public static string PairingMsg {
            get {
                return ResourceManager.GetString("PairingMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Selecione o módulo na lista de dispositivos encontrados..
        /// </summary>
        public static string PickingDeviceFromListMsg {
            get {
                return ResourceManager.GetString("PickingDeviceFromListMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Este computador não suporta conexões Bluetooth..
        /// </summary>
        public static string PlatformNotSupportedErrorMsg {
            get {
                return ResourceManager.GetString("PlatformNotSupportedErrorMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A conexão Bluetooth não é suportada neste computador..
        /// </summary>
        public static string PlatformNotSupportedMsg {
            get {
                return ResourceManager.GetString("PlatformNotSupportedMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Bluetooth não suportado.
        /// </summary>
        public static string PlatformNotSupportedTitle {
            get {
                return ResourceManager.GetString("PlatformNotSupportedTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O módulo continua sem comunicação pela USB. Verifique o cabo e o driver USB e tente novamente..
        /// </summary>
        public static string StillUsbTroubleMsg {
            get {
                return ResourceManager.GetString("StillUsbTroubleMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O problema na conexão USB continua.
        /// </summary>
        public static string StillUsbTroubleTitle {
            get {
                return ResourceManager.GetString("StillUsbTroubleTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Não foi possível comunicar com o módulo pela USB. Desconecte o cabo USB e conecte-o novamente..
        /// </summary>
        public static string UsbTroubleMsg {
            get {
                return ResourceManager.GetString("UsbTroubleMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Problema na conexão USB.
        /// </summary>
        public static string UsbTroubleTitle {
            get {
                return ResourceManager.GetString("UsbTroubleTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Conecte o módulo ao computador pelo cabo USB..
        /// </summary>
        public static string WaitingUsbConMsg {
            get {
                return ResourceManager.GetString("WaitingUsbConMsg", resourceCulture);
            }
        }
    }
}
