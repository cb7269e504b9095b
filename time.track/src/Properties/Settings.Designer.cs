namespace time.track.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The program's skin, the one its parameters name (AppParameters.DefaultLookAndFeel).
        /// </summary>
        public string Skin {
            get {
                return Parametro.appParameters.DefaultLookAndFeel;
            }
        }

        /// <summary>
        /// O Web Service que executa a atividade licenciamento.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://licensing.example/ws/ActivationService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string time_track_IntellilockWS_ActivationService {
            get {
                return ((string)(this["time_track_IntellilockWS_ActivationService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.client.example/service.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string time_track_DataServices_TimeService {
            get {
                return ((string)(this["time_track_DataServices_TimeService"]));
            }
        }

        /// <summary>
        /// O Web Service que realiza as operações junto do software empresarial Primaveraz.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://192.168.178.5/wsprimavera/wsprimavera.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string time_track_wsPrimavera_WSPrimavera {
            get {
                return ((string)(this["time_track_wsPrimavera_WSPrimavera"]));
            }
        }

        /// <summary>
        /// O Web Service que executa a atividade licenciamento.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://activation.example/ws2/activationservice.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string assiduity_track_IntellilockWS_ActivationService {
            get {
                return ((string)(this["assiduity_track_IntellilockWS_ActivationService"]));
            }
        }
    }
}
