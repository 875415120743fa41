namespace InjecaoCompleta.Settings
{
    using InjecaoCompleta.Painel;
    using Almeto.Wpf.Graph;

    public sealed partial class InjecaoCompletaSettings
    {

        private static InjecaoCompletaSettings defaultInstance = ((InjecaoCompletaSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new InjecaoCompletaSettings())));

        public static InjecaoCompletaSettings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MaxGroupCount {
            get {
                return ((int)(this["MaxGroupCount"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataloggerGroupExpanded DataloggerGroupExtended {
            get {
                return ((DataloggerGroupExpanded)(this["DataloggerGroupExtended"]));
            }
            set {
                this["DataloggerGroupExtended"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfig MedidorConfig {
            get {
                return ((MedidorConfig)(this["MedidorConfig"]));
            }
            set {
                this["MedidorConfig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfigItem Medidor1TC {
            get {
                return ((MedidorConfigItem)(this["Medidor1TC"]));
            }
            set {
                this["Medidor1TC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfigItem Medidor2TC {
            get {
                return ((MedidorConfigItem)(this["Medidor2TC"]));
            }
            set {
                this["Medidor2TC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfigItem Medidor3TC {
            get {
                return ((MedidorConfigItem)(this["Medidor3TC"]));
            }
            set {
                this["Medidor3TC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfigItem Medidor4TC {
            get {
                return ((MedidorConfigItem)(this["Medidor4TC"]));
            }
            set {
                this["Medidor4TC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorConfigItem Medidor5TC {
            get {
                return ((MedidorConfigItem)(this["Medidor5TC"]));
            }
            set {
                this["Medidor5TC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidorViewModelConfig ModoContinuoMedidorConfig {
            get {
                return ((MedidorViewModelConfig)(this["ModoContinuoMedidorConfig"]));
            }
            set {
                this["ModoContinuoMedidorConfig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MedidoresTempoRealConfig MedidoresTempoRealConfig {
            get {
                return ((MedidoresTempoRealConfig)(this["MedidoresTempoRealConfig"]));
            }
            set {
                this["MedidoresTempoRealConfig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataloggerCanalConfig DataloggerCanalConfig {
            get {
                return ((DataloggerCanalConfig)(this["DataloggerCanalConfig"]));
            }
            set {
                this["DataloggerCanalConfig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int RotacaoMaximaGrafico {
            get {
                return ((int)(this["RotacaoMaximaGrafico"]));
            }
            set {
                this["RotacaoMaximaGrafico"] = value;
            }
        }

        // Empty until the user picks a folder: then a folder under My Documents.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultDataloggerFolder {
            get {
                string folder = ((string)(this["DefaultDataloggerFolder"]));
                return string.IsNullOrEmpty(folder) ? DefaultFolder("Datalogger") : folder;
            }
            set {
                this["DefaultDataloggerFolder"] = value;
            }
        }

        // Empty until the user picks a folder: then a folder under My Documents.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultMapaFolder {
            get {
                string folder = ((string)(this["DefaultMapaFolder"]));
                return string.IsNullOrEmpty(folder) ? DefaultFolder("Mapas") : folder;
            }
            set {
                this["DefaultMapaFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno1Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno1Config"]));
            }
            set {
                this["SensorExterno1Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno2Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno2Config"]));
            }
            set {
                this["SensorExterno2Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno3Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno3Config"]));
            }
            set {
                this["SensorExterno3Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno4Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno4Config"]));
            }
            set {
                this["SensorExterno4Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno5Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno5Config"]));
            }
            set {
                this["SensorExterno5Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno6Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno6Config"]));
            }
            set {
                this["SensorExterno6Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno7Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno7Config"]));
            }
            set {
                this["SensorExterno7Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno8Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno8Config"]));
            }
            set {
                this["SensorExterno8Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno9Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno9Config"]));
            }
            set {
                this["SensorExterno9Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno10Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno10Config"]));
            }
            set {
                this["SensorExterno10Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno11Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno11Config"]));
            }
            set {
                this["SensorExterno11Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno12Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno12Config"]));
            }
            set {
                this["SensorExterno12Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno13Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno13Config"]));
            }
            set {
                this["SensorExterno13Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SensorExternoConfig SensorExterno14Config {
            get {
                return ((SensorExternoConfig)(this["SensorExterno14Config"]));
            }
            set {
                this["SensorExterno14Config"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SequenciaIgnicaoRepository SequenciaIgnicaoRepository {
            get {
                return ((SequenciaIgnicaoRepository)(this["SequenciaIgnicaoRepository"]));
            }
            set {
                this["SequenciaIgnicaoRepository"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VendorFunction PushButtonVendorFunction {
            get {
                return ((VendorFunction)(this["PushButtonVendorFunction"]));
            }
            set {
                this["PushButtonVendorFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VendorFunction PushButtonAdminVendorFunction {
            get {
                return ((VendorFunction)(this["PushButtonAdminVendorFunction"]));
            }
            set {
                this["PushButtonAdminVendorFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Celsius")]
        public TemperatureUnits TemperatureUnit {
            get {
                return ((TemperatureUnits)(this["TemperatureUnit"]));
            }
            set {
                this["TemperatureUnit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bar")]
        public PressureUnits PressureUnit {
            get {
                return ((PressureUnits)(this["PressureUnit"]));
            }
            set {
                this["PressureUnit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WizardForNewMaps {
            get {
                return ((bool)(this["WizardForNewMaps"]));
            }
            set {
                this["WizardForNewMaps"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableBluetoothConnection {
            get {
                return ((bool)(this["EnableBluetoothConnection"]));
            }
            set {
                this["EnableBluetoothConnection"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Completo")]
        public MapasInjecaoViewModes MapasInjecaoViewMode {
            get {
                return ((MapasInjecaoViewModes)(this["MapasInjecaoViewMode"]));
            }
            set {
                this["MapasInjecaoViewMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InvertedMapLines {
            get {
                return ((bool)(this["InvertedMapLines"]));
            }
            set {
                this["InvertedMapLines"] = value;
            }
        }
    }
}
