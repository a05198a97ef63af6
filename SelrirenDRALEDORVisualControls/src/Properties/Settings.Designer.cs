namespace Selriren.DRALEDOR.VisualControls.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
        public global::System.Drawing.Point ModemFormLocation {
            get {
                return ((global::System.Drawing.Point)(this["ModemFormLocation"]));
            }
            set {
                this["ModemFormLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300, 190")]
        public global::System.Drawing.Size ModemFormSize {
            get {
                return ((global::System.Drawing.Size)(this["ModemFormSize"]));
            }
            set {
                this["ModemFormSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
        public global::System.Drawing.Point ShowMovesFormLocation {
            get {
                return ((global::System.Drawing.Point)(this["ShowMovesFormLocation"]));
            }
            set {
                this["ShowMovesFormLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("424, 400")]
        public global::System.Drawing.Size ShowMovesFormSize {
            get {
                return ((global::System.Drawing.Size)(this["ShowMovesFormSize"]));
            }
            set {
                this["ShowMovesFormSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
        public global::System.Drawing.Point SystemLogLocation {
            get {
                return ((global::System.Drawing.Point)(this["SystemLogLocation"]));
            }
            set {
                this["SystemLogLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500, 290")]
        public global::System.Drawing.Size SystemLogSize {
            get {
                return ((global::System.Drawing.Size)(this["SystemLogSize"]));
            }
            set {
                this["SystemLogSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public global::System.Decimal systemLogLineCount {
            get {
                return ((global::System.Decimal)(this["systemLogLineCount"]));
            }
            set {
                this["systemLogLineCount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String systemLogPath {
            get {
                return ((global::System.String)(this["systemLogPath"]));
            }
            set {
                this["systemLogPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String romPath {
            get {
                return ((global::System.String)(this["romPath"]));
            }
            set {
                this["romPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public global::System.String XPortIP {
            get {
                return ((global::System.String)(this["XPortIP"]));
            }
            set {
                this["XPortIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.0")]
        public global::System.String XPortMask {
            get {
                return ((global::System.String)(this["XPortMask"]));
            }
            set {
                this["XPortMask"] = value;
            }
        }
    }
}
