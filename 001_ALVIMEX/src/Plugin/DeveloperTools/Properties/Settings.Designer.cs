namespace ALVIMEX.Plugin.DeveloperTools.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.8.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastUsedClass {
            get {
                return ((string)(this["LastUsedClass"]));
            }
            set {
                this["LastUsedClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CollectionOfMethodAndParamsAppliClass {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CollectionOfMethodAndParamsAppliClass"]));
            }
            set {
                this["CollectionOfMethodAndParamsAppliClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string LastUsedAppliMethod {
            get {
                return ((string)(this["LastUsedAppliMethod"]));
            }
            set {
                this["LastUsedAppliMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string LastUsedCatalogMethod {
            get {
                return ((string)(this["LastUsedCatalogMethod"]));
            }
            set {
                this["LastUsedCatalogMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string LastUsedSceneMethod {
            get {
                return ((string)(this["LastUsedSceneMethod"]));
            }
            set {
                this["LastUsedSceneMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string LastUsedDicoMethod {
            get {
                return ((string)(this["LastUsedDicoMethod"]));
            }
            set {
                this["LastUsedDicoMethod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CollectionOfMethodAndParamsCatalogClass {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CollectionOfMethodAndParamsCatalogClass"]));
            }
            set {
                this["CollectionOfMethodAndParamsCatalogClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CollectionOfMethodAndParamsDicoClass {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CollectionOfMethodAndParamsDicoClass"]));
            }
            set {
                this["CollectionOfMethodAndParamsDicoClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection CollectionOfMethodAndParamsSceneClass {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CollectionOfMethodAndParamsSceneClass"]));
            }
            set {
                this["CollectionOfMethodAndParamsSceneClass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point WindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["WindowLocation"]));
            }
            set {
                this["WindowLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800, 600")]
        public global::System.Drawing.Size WindowSize {
            get {
                return ((global::System.Drawing.Size)(this["WindowSize"]));
            }
            set {
                this["WindowSize"] = value;
            }
        }
    }
}
