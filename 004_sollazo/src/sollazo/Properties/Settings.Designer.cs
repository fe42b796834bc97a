namespace sollazo.Properties {
    
    
    /// <summary>
    /// The studio's application settings (app.config section applicationSettings): how the
    /// mini-dumps left by a crash are processed at start.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MiniDumpMode {
            get {
                return ((int)(this["MiniDumpMode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MiniDumpProcessOption {
            get {
                return ((int)(this["MiniDumpProcessOption"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MiniDumpCopyPath {
            get {
                return ((string)(this["MiniDumpCopyPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string MiniDumpHostName {
            get {
                return ((string)(this["MiniDumpHostName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MiniDumpPageName {
            get {
                return ((string)(this["MiniDumpPageName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public uint MiniDumpPort {
            get {
                return ((uint)(this["MiniDumpPort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiniDumpSSL {
            get {
                return ((bool)(this["MiniDumpSSL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MiniDumpHashKey {
            get {
                return ((string)(this["MiniDumpHashKey"]));
            }
        }
    }
}
