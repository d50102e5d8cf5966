namespace CalleLix.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CalleLix")]
        public string AppDataFolder {
            get { return ((string)(this["AppDataFolder"])); }
            set { this["AppDataFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BetaUpdates {
            get { return ((bool)(this["BetaUpdates"])); }
            set { this["BetaUpdates"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54.95")]
        public double BlackCartridgeCost {
            get { return ((double)(this["BlackCartridgeCost"])); }
            set { this["BlackCartridgeCost"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("28.95")]
        public double ColorCartridgeCost {
            get { return ((double)(this["ColorCartridgeCost"])); }
            set { this["ColorCartridgeCost"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Color Label 1000")]
        public string DriverNameLX1000 {
            get { return ((string)(this["DriverNameLX1000"])); }
            set { this["DriverNameLX1000"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Color Label 2000")]
        public string DriverNameLX2000 {
            get { return ((string)(this["DriverNameLX2000"])); }
            set { this["DriverNameLX2000"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstLaunch {
            get { return ((bool)(this["FirstLaunch"])); }
            set { this["FirstLaunch"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Language {
            get { return ((int)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint LastJobPageCount {
            get { return ((uint)(this["LastJobPageCount"])); }
            set { this["LastJobPageCount"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPrintJobName {
            get { return ((string)(this["LastPrintJobName"])); }
            set { this["LastPrintJobName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint LastTotalPageCount {
            get { return ((uint)(this["LastTotalPageCount"])); }
            set { this["LastTotalPageCount"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastUpdateCheck {
            get { return ((global::System.DateTime)(this["LastUpdateCheck"])); }
            set { this["LastUpdateCheck"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchMinimizedDuringPrint {
            get { return ((bool)(this["LaunchMinimizedDuringPrint"])); }
            set { this["LaunchMinimizedDuringPrint"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int LocationX {
            get { return ((int)(this["LocationX"])); }
            set { this["LocationX"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int LocationY {
            get { return ((int)(this["LocationY"])); }
            set { this["LocationY"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CalleLix.log")]
        public string LogFile {
            get { return ((string)(this["LogFile"])); }
            set { this["LogFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int NetworkStatusTimeout {
            get { return ((int)(this["NetworkStatusTimeout"])); }
            set { this["NetworkStatusTimeout"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/order-us.html")]
        public string OrderInkLink_US {
            get { return ((string)(this["OrderInkLink_US"])); }
            set { this["OrderInkLink_US"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/order-eu.html")]
        public string OrderInkLink_EU {
            get { return ((string)(this["OrderInkLink_EU"])); }
            set { this["OrderInkLink_EU"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/order-ap.html")]
        public string OrderInkLink_AP {
            get { return ((string)(this["OrderInkLink_AP"])); }
            set { this["OrderInkLink_AP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint PrintCounter {
            get { return ((uint)(this["PrintCounter"])); }
            set { this["PrintCounter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ColorLabel.dll")]
        public string PrinterDriverDLL {
            get { return ((string)(this["PrinterDriverDLL"])); }
            set { this["PrinterDriverDLL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\CalleLix\\PrinterSetupUtility.exe")]
        public string PrinterSetupUtilityPath {
            get { return ((string)(this["PrinterSetupUtilityPath"])); }
            set { this["PrinterSetupUtilityPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PrinterStatus.txt")]
        public string PrinterStatusFilePath {
            get { return ((string)(this["PrinterStatusFilePath"])); }
            set { this["PrinterStatusFilePath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SettingsUpdateRequired {
            get { return ((bool)(this["SettingsUpdateRequired"])); }
            set { this["SettingsUpdateRequired"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShutDownMonitorAfterPrinting {
            get { return ((bool)(this["ShutDownMonitorAfterPrinting"])); }
            set { this["ShutDownMonitorAfterPrinting"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("httpResponse.txt")]
        public string SWFWResponse {
            get { return ((string)(this["SWFWResponse"])); }
            set { this["SWFWResponse"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx2000.xml")]
        public string SWFWUpdateLocation {
            get { return ((string)(this["SWFWUpdateLocation"])); }
            set { this["SWFWUpdateLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx2000-alpha.xml")]
        public string SWFWUpdateLocationAlpha {
            get { return ((string)(this["SWFWUpdateLocationAlpha"])); }
            set { this["SWFWUpdateLocationAlpha"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx2000-beta.xml")]
        public string SWFWUpdateLocationBeta {
            get { return ((string)(this["SWFWUpdateLocationBeta"])); }
            set { this["SWFWUpdateLocationBeta"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx1000.xml")]
        public string SWFWUpdateLocationLX1000 {
            get { return ((string)(this["SWFWUpdateLocationLX1000"])); }
            set { this["SWFWUpdateLocationLX1000"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx1000-alpha.xml")]
        public string SWFWUpdateLocationAlphaLX1000 {
            get { return ((string)(this["SWFWUpdateLocationAlphaLX1000"])); }
            set { this["SWFWUpdateLocationAlphaLX1000"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/lx1000-beta.xml")]
        public string SWFWUpdateLocationBetaLX1000 {
            get { return ((string)(this["SWFWUpdateLocationBetaLX1000"])); }
            set { this["SWFWUpdateLocationBetaLX1000"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7.00:00:00")]
        public global::System.TimeSpan UpdateCheckSpan {
            get { return ((global::System.TimeSpan)(this["UpdateCheckSpan"])); }
            set { this["UpdateCheckSpan"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\CalleLix\\UpdateIPUtility.exe")]
        public string UpdateIPUtilityPath {
            get { return ((string)(this["UpdateIPUtilityPath"])); }
            set { this["UpdateIPUtilityPath"] = value; }
        }
    }
}
