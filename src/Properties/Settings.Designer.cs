namespace HMI.Properties {
    
    
    /// <summary>
    ///   一个强类型的设置类。
    ///   通过此类，可以处理设置类的特定事件:
    ///  在更改某个设置的值之前引发的 SettingChanging 事件。
    ///  在更改某个设置的值之后引发的 PropertyChanged 事件。
    ///  在加载设置值之后引发的 SettingsLoaded 事件。
    ///  在保存设置值之前引发的 SettingsSaving 事件。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string[] HistoryPath {
            get {
                return ((string[])(this["HistoryPath"]));
            }
            set {
                this["HistoryPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.DateTime[] OpenProjectTime {
            get {
                return ((global::System.DateTime[])(this["OpenProjectTime"]));
            }
            set {
                this["OpenProjectTime"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ThemeIndex {
            get {
                return ((int)(this["ThemeIndex"]));
            }
            set {
                this["ThemeIndex"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SerialPortName {
            get {
                return ((string)(this["SerialPortName"]));
            }
            set {
                this["SerialPortName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShowPicFormPicShowModel {
            get {
                return ((int)(this["ShowPicFormPicShowModel"]));
            }
            set {
                this["ShowPicFormPicShowModel"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string IgnoreVer {
            get {
                return ((string)(this["IgnoreVer"]));
            }
            set {
                this["IgnoreVer"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("921600")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SpBaudRate {
            get {
                return ((int)(this["SpBaudRate"]));
            }
            set {
                this["SpBaudRate"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string NewProjectPath {
            get {
                return ((string)(this["NewProjectPath"]));
            }
            set {
                this["NewProjectPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool 历史记录_置顶按钮 {
            get {
                return ((bool)(this["历史记录_置顶按钮"]));
            }
            set {
                this["历史记录_置顶按钮"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("宋体, 9pt")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Font Setting_Font {
            get {
                return ((global::System.Drawing.Font)(this["Setting_Font"]));
            }
            set {
                this["Setting_Font"] = value;
            }
        }
    }
}
