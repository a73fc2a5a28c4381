namespace ElmeLix.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ComPort {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299422)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299422)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string BaudRate {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299437)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299437)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Windows4P3PositionX {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299454)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299454)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Windows4P3PositionY {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299493)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299493)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Average {
            get {
                return ((decimal)(this[global::RadioControl.EmbeddedStrings.ReadString(299532)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299532)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WFAvg {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(299547)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299547)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WFMarkers {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(299558)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299558)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S10")]
        public string FN1Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299577)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299577)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000100;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN1Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299594)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299594)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN2Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299611)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299611)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000200;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN2Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299628)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299628)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN3Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299645)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299645)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000500;")]
        public string FN3Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299662)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299662)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S100")]
        public string FN4Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299679)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299679)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN001000;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN4Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299696)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299696)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S200")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN5Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299713)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299713)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN002000;")]
        public string FN5Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299730)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299730)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("FN6")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN6Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299747)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299747)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN6Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299764)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299764)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FN7")]
        public string FN7Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299781)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299781)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN7Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299798)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299798)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FN8")]
        public string FN8Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299815)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299815)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN8Macro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299832)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299832)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double Span {
            get {
                return ((double)(this[global::RadioControl.EmbeddedStrings.ReadString(299849)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299849)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public decimal AverageValue {
            get {
                return ((decimal)(this[global::RadioControl.EmbeddedStrings.ReadString(299858)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299858)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VideoFolder {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(299883)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299883)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int FormStartPositionX {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299906)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299906)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int FormStartPositionY {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299943)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299943)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1105")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FormWidth {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299980)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299980)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("690")]
        public int FormHeight {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(299999)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(299999)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool LocalOnly {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(300020)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300020)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7809")]
        public int Port {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(12537)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(12537)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double HighInterval {
            get {
                return ((double)(this[global::RadioControl.EmbeddedStrings.ReadString(300039)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300039)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int K3FormStartPositionX {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(300064)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300064)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int K3FormStartPositionY {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(300105)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300105)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(22701)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(22701)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HRDLogBookPath {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300146)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300146)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRDDM780Path {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300175)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300175)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string HRDServerIP {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300200)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300200)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("7809")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HRDServerPort {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(300223)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300223)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemoteClient {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(300250)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300250)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string RemoteIP {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300275)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300275)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7810")]
        public int RemotePort {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(300292)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300292)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ConnectionType {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300313)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300313)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300342)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300342)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AUXBaudRate {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300363)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300363)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AUXPresent {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(300386)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300386)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ff0000")]
        public string ButtonOnColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300407)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300407)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MinimizeP3 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(300434)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300434)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FrequencyFile {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300455)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300455)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HRDVersion6 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(300482)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300482)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 1")]
        public string Macro1Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300505)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300505)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro1 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(251574)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(251574)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 2")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro2Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300528)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300528)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro2 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(251561)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(251561)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 3")]
        public string Macro3Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300551)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300551)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro3 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(251548)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(251548)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 4")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro4Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300574)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300574)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro4 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(251535)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(251535)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 5")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro5Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300597)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300597)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro5 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(251522)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(251522)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 6")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro6Label {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(300620)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(300620)] = value;
            }
        }
    }
}
