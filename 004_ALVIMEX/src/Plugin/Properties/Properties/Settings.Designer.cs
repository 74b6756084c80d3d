namespace ALVIMEX.Plugin.Properties.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ArticleExplorerWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["ArticleExplorerWindowLocation"]));
            }
            set {
                this["ArticleExplorerWindowLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600, 700")]
        public global::System.Drawing.Size ArticleExplorerWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["ArticleExplorerWindowSize"]));
            }
            set {
                this["ArticleExplorerWindowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ArticlePropertiesWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["ArticlePropertiesWindowLocation"]));
            }
            set {
                this["ArticlePropertiesWindowLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("450, 700")]
        public global::System.Drawing.Size ArticlePropertiesWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["ArticlePropertiesWindowSize"]));
            }
            set {
                this["ArticlePropertiesWindowSize"] = value;
            }
        }
    }
}
