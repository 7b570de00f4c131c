/*
 * Provides one shared, synchronized settings object: a static field wraps a new instance with
 * ApplicationSettingsBase.Synchronized, and GetInstance hands that same instance to every caller.
 */
#pragma warning disable 1591

namespace BeldeFen.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        public Settings() {
        }
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings GetInstance() {
            return defaultInstance;
        }
    }
}

#pragma warning restore 1591
