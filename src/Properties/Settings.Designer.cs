namespace JalteZo.Properties {

    /// <summary>
    /// The user's settings: window, last folder, filter choices, page setup and the report's label
    /// lists. Print margins and paper sizes are in hundredths of an inch, heights in mm and font
    /// sizes in points.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState Window_State {
            get { return ((global::System.Windows.Forms.FormWindowState)(this["Window_State"])); }
            set { this["Window_State"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100, 1000, 700")]
        public global::System.Drawing.Rectangle Window_Bounds {
            get { return ((global::System.Drawing.Rectangle)(this["Window_Bounds"])); }
            set { this["Window_Bounds"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUpgraded {
            get { return ((bool)(this["IsUpgraded"])); }
            set { this["IsUpgraded"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Log_FilePath {
            get { return ((string)(this["Log_FilePath"])); }
            set { this["Log_FilePath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Event_SelectAll {
            get { return ((bool)(this["Event_SelectAll"])); }
            set { this["Event_SelectAll"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Event_SelectByDate {
            get { return ((bool)(this["Event_SelectByDate"])); }
            set { this["Event_SelectByDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Event_SelectTest {
            get { return ((bool)(this["Event_SelectTest"])); }
            set { this["Event_SelectTest"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Event_SelectDetect {
            get { return ((bool)(this["Event_SelectDetect"])); }
            set { this["Event_SelectDetect"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Event_SelectSetting {
            get { return ((bool)(this["Event_SelectSetting"])); }
            set { this["Event_SelectSetting"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("59")]
        public int Print_MarginLeft {
            get { return ((int)(this["Print_MarginLeft"])); }
            set { this["Print_MarginLeft"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("59")]
        public int Print_MarginTop {
            get { return ((int)(this["Print_MarginTop"])); }
            set { this["Print_MarginTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("59")]
        public int Print_MarginRight {
            get { return ((int)(this["Print_MarginRight"])); }
            set { this["Print_MarginRight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("59")]
        public int Print_MarginBottom {
            get { return ((int)(this["Print_MarginBottom"])); }
            set { this["Print_MarginBottom"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("827")]
        public int Print_PaperWidth {
            get { return ((int)(this["Print_PaperWidth"])); }
            set { this["Print_PaperWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1169")]
        public int Print_PaperHeight {
            get { return ((int)(this["Print_PaperHeight"])); }
            set { this["Print_PaperHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int Print_PaperRawKind {
            get { return ((int)(this["Print_PaperRawKind"])); }
            set { this["Print_PaperRawKind"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Print_Landscape {
            get { return ((bool)(this["Print_Landscape"])); }
            set { this["Print_Landscape"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.2")]
        public float Print_LineSpacingRatio {
            get { return ((float)(this["Print_LineSpacingRatio"])); }
            set { this["Print_LineSpacingRatio"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public float Print_ColumnHeaderHeight {
            get { return ((float)(this["Print_ColumnHeaderHeight"])); }
            set { this["Print_ColumnHeaderHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public float Print_RowHeight {
            get { return ((float)(this["Print_RowHeight"])); }
            set { this["Print_RowHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public float Print_FontSizeBase {
            get { return ((float)(this["Print_FontSizeBase"])); }
            set { this["Print_FontSizeBase"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14")]
        public float Print_FontSizeTo {
            get { return ((float)(this["Print_FontSizeTo"])); }
            set { this["Print_FontSizeTo"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18")]
        public float Print_FontSizeTitle {
            get { return ((float)(this["Print_FontSizeTitle"])); }
            set { this["Print_FontSizeTitle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection Format_To {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Format_To"])); }
            set { this["Format_To"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Format_To_Last {
            get { return ((string)(this["Format_To_Last"])); }
            set { this["Format_To_Last"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection Format_From {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Format_From"])); }
            set { this["Format_From"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Format_From_Last {
            get { return ((string)(this["Format_From_Last"])); }
            set { this["Format_From_Last"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection Format_LineName {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Format_LineName"])); }
            set { this["Format_LineName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Format_LineName_Last {
            get { return ((string)(this["Format_LineName_Last"])); }
            set { this["Format_LineName_Last"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection Format_Device {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Format_Device"])); }
            set { this["Format_Device"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Format_Device_Last {
            get { return ((string)(this["Format_Device_Last"])); }
            set { this["Format_Device_Last"] = value; }
        }
    }
}
