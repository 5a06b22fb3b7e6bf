namespace WebServiceClient.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        public Settings() {
             _=
            this.Sb_WebServiceClientCS_WebReference_Service1;
        }
        
        private System.Configuration.Configuration GetDllConfiguration(System.Reflection.Assembly targetAsm) {
            string assemblyDirPath= System.IO.Path.GetDirectoryName(targetAsm.Location);
             string[] configFiles= System.IO.Directory.GetFiles(assemblyDirPath, "*.config");
            if (configFiles==null||configFiles.Length==0)
							return null;
            var conFileMap= new System.Configuration.ExeConfigurationFileMap();
            conFileMap.ExeConfigFilename=configFiles[0];
return System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(conFileMap, System.Configuration.ConfigurationUserLevel.None);}
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:55355/Service1.asmx")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Sb_WebServiceClientCS_WebReference_Service1 {
            get {
                return ((string)(this["Sb_WebServiceClientCS_WebReference_Service1"]));
            }
            set {
                this["Sb_WebServiceClientCS_WebReference_Service1"] = value;
            }
        }
    }
}
