namespace Pribenia.Telefi.Client.Infrastructure.DataAccess {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.10.0.0")]
    internal sealed class LocalPersisterSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static LocalPersisterSettings defaultInstance = ((LocalPersisterSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LocalPersisterSettings())));
        
        public static LocalPersisterSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowMigrationToFileDBFormat {
            get {
                return ((bool)(this["AllowMigrationToFileDBFormat"]));
            }
        }
    }
}
