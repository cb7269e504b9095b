// The project's settings class (Settings.Designer.cs was not in the commit): the SAP web-service URL,
// read from app.config (applicationSettings) beside ixbeDex.exe.
namespace ixbeDex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8741/sap/bc/srt/rfc/sap/zws_hr_employee")]
        public string ixbeDex_TalrirelSAP_ZWS_HR_EMPLOYEE {
            get {
                return ((string)(this["ixbeDex_TalrirelSAP_ZWS_HR_EMPLOYEE"]));
            }
        }
    }
}
