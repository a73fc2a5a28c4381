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
                return ((string)(this[nameof(ComPort)]));
            }
            set {
                this[nameof(ComPort)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string BaudRate {
            get {
                return ((string)(this[nameof(BaudRate)]));
            }
            set {
                this[nameof(BaudRate)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Windows4P3PositionX {
            get {
                return ((int)(this[nameof(Windows4P3PositionX)]));
            }
            set {
                this[nameof(Windows4P3PositionX)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Windows4P3PositionY {
            get {
                return ((int)(this[nameof(Windows4P3PositionY)]));
            }
            set {
                this[nameof(Windows4P3PositionY)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Average {
            get {
                return ((decimal)(this[nameof(Average)]));
            }
            set {
                this[nameof(Average)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WFAvg {
            get {
                return ((bool)(this[nameof(WFAvg)]));
            }
            set {
                this[nameof(WFAvg)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WFMarkers {
            get {
                return ((bool)(this[nameof(WFMarkers)]));
            }
            set {
                this[nameof(WFMarkers)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S10")]
        public string FN1Label {
            get {
                return ((string)(this[nameof(FN1Label)]));
            }
            set {
                this[nameof(FN1Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000100;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN1Macro {
            get {
                return ((string)(this[nameof(FN1Macro)]));
            }
            set {
                this[nameof(FN1Macro)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN2Label {
            get {
                return ((string)(this[nameof(FN2Label)]));
            }
            set {
                this[nameof(FN2Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000200;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN2Macro {
            get {
                return ((string)(this[nameof(FN2Macro)]));
            }
            set {
                this[nameof(FN2Macro)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN3Label {
            get {
                return ((string)(this[nameof(FN3Label)]));
            }
            set {
                this[nameof(FN3Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN000500;")]
        public string FN3Macro {
            get {
                return ((string)(this[nameof(FN3Macro)]));
            }
            set {
                this[nameof(FN3Macro)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S100")]
        public string FN4Label {
            get {
                return ((string)(this[nameof(FN4Label)]));
            }
            set {
                this[nameof(FN4Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN001000;")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN4Macro {
            get {
                return ((string)(this[nameof(FN4Macro)]));
            }
            set {
                this[nameof(FN4Macro)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("S200")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN5Label {
            get {
                return ((string)(this[nameof(FN5Label)]));
            }
            set {
                this[nameof(FN5Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#SPN002000;")]
        public string FN5Macro {
            get {
                return ((string)(this[nameof(FN5Macro)]));
            }
            set {
                this[nameof(FN5Macro)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("FN6")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN6Label {
            get {
                return ((string)(this[nameof(FN6Label)]));
            }
            set {
                this[nameof(FN6Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN6Macro {
            get {
                return ((string)(this[nameof(FN6Macro)]));
            }
            set {
                this[nameof(FN6Macro)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FN7")]
        public string FN7Label {
            get {
                return ((string)(this[nameof(FN7Label)]));
            }
            set {
                this[nameof(FN7Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN7Macro {
            get {
                return ((string)(this[nameof(FN7Macro)]));
            }
            set {
                this[nameof(FN7Macro)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FN8")]
        public string FN8Label {
            get {
                return ((string)(this[nameof(FN8Label)]));
            }
            set {
                this[nameof(FN8Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FN8Macro {
            get {
                return ((string)(this[nameof(FN8Macro)]));
            }
            set {
                this[nameof(FN8Macro)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double Span {
            get {
                return ((double)(this[nameof(Span)]));
            }
            set {
                this[nameof(Span)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public decimal AverageValue {
            get {
                return ((decimal)(this[nameof(AverageValue)]));
            }
            set {
                this[nameof(AverageValue)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VideoFolder {
            get {
                return ((string)(this[nameof(VideoFolder)]));
            }
            set {
                this[nameof(VideoFolder)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int FormStartPositionX {
            get {
                return ((int)(this[nameof(FormStartPositionX)]));
            }
            set {
                this[nameof(FormStartPositionX)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public int FormStartPositionY {
            get {
                return ((int)(this[nameof(FormStartPositionY)]));
            }
            set {
                this[nameof(FormStartPositionY)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1105")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FormWidth {
            get {
                return ((int)(this[nameof(FormWidth)]));
            }
            set {
                this[nameof(FormWidth)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("690")]
        public int FormHeight {
            get {
                return ((int)(this[nameof(FormHeight)]));
            }
            set {
                this[nameof(FormHeight)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool LocalOnly {
            get {
                return ((bool)(this[nameof(LocalOnly)]));
            }
            set {
                this[nameof(LocalOnly)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7809")]
        public int Port {
            get {
                return ((int)(this[nameof(Port)]));
            }
            set {
                this[nameof(Port)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double HighInterval {
            get {
                return ((double)(this[nameof(HighInterval)]));
            }
            set {
                this[nameof(HighInterval)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int K3FormStartPositionX {
            get {
                return ((int)(this[nameof(K3FormStartPositionX)]));
            }
            set {
                this[nameof(K3FormStartPositionX)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int K3FormStartPositionY {
            get {
                return ((int)(this[nameof(K3FormStartPositionY)]));
            }
            set {
                this[nameof(K3FormStartPositionY)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun {
            get {
                return ((bool)(this[nameof(FirstRun)]));
            }
            set {
                this[nameof(FirstRun)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string HRDLogBookPath {
            get {
                return ((string)(this[nameof(HRDLogBookPath)]));
            }
            set {
                this[nameof(HRDLogBookPath)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRDDM780Path {
            get {
                return ((string)(this[nameof(HRDDM780Path)]));
            }
            set {
                this[nameof(HRDDM780Path)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string HRDServerIP {
            get {
                return ((string)(this[nameof(HRDServerIP)]));
            }
            set {
                this[nameof(HRDServerIP)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("7809")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int HRDServerPort {
            get {
                return ((int)(this[nameof(HRDServerPort)]));
            }
            set {
                this[nameof(HRDServerPort)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemoteClient {
            get {
                return ((bool)(this[nameof(RemoteClient)]));
            }
            set {
                this[nameof(RemoteClient)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string RemoteIP {
            get {
                return ((string)(this[nameof(RemoteIP)]));
            }
            set {
                this[nameof(RemoteIP)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7810")]
        public int RemotePort {
            get {
                return ((int)(this[nameof(RemotePort)]));
            }
            set {
                this[nameof(RemotePort)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ConnectionType {
            get {
                return ((string)(this[nameof(ConnectionType)]));
            }
            set {
                this[nameof(ConnectionType)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort {
            get {
                return ((string)(this[nameof(AUXComPort)]));
            }
            set {
                this[nameof(AUXComPort)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AUXBaudRate {
            get {
                return ((string)(this[nameof(AUXBaudRate)]));
            }
            set {
                this[nameof(AUXBaudRate)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AUXPresent {
            get {
                return ((bool)(this[nameof(AUXPresent)]));
            }
            set {
                this[nameof(AUXPresent)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ff0000")]
        public string ButtonOnColor {
            get {
                return ((string)(this[nameof(ButtonOnColor)]));
            }
            set {
                this[nameof(ButtonOnColor)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MinimizeP3 {
            get {
                return ((bool)(this[nameof(MinimizeP3)]));
            }
            set {
                this[nameof(MinimizeP3)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FrequencyFile {
            get {
                return ((string)(this[nameof(FrequencyFile)]));
            }
            set {
                this[nameof(FrequencyFile)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HRDVersion6 {
            get {
                return ((bool)(this[nameof(HRDVersion6)]));
            }
            set {
                this[nameof(HRDVersion6)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 1")]
        public string Macro1Label {
            get {
                return ((string)(this[nameof(Macro1Label)]));
            }
            set {
                this[nameof(Macro1Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro1 {
            get {
                return ((string)(this[nameof(Macro1)]));
            }
            set {
                this[nameof(Macro1)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 2")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro2Label {
            get {
                return ((string)(this[nameof(Macro2Label)]));
            }
            set {
                this[nameof(Macro2Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro2 {
            get {
                return ((string)(this[nameof(Macro2)]));
            }
            set {
                this[nameof(Macro2)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 3")]
        public string Macro3Label {
            get {
                return ((string)(this[nameof(Macro3Label)]));
            }
            set {
                this[nameof(Macro3Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro3 {
            get {
                return ((string)(this[nameof(Macro3)]));
            }
            set {
                this[nameof(Macro3)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 4")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro4Label {
            get {
                return ((string)(this[nameof(Macro4Label)]));
            }
            set {
                this[nameof(Macro4Label)] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro4 {
            get {
                return ((string)(this[nameof(Macro4)]));
            }
            set {
                this[nameof(Macro4)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 5")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro5Label {
            get {
                return ((string)(this[nameof(Macro5Label)]));
            }
            set {
                this[nameof(Macro5Label)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro5 {
            get {
                return ((string)(this[nameof(Macro5)]));
            }
            set {
                this[nameof(Macro5)] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 6")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Macro6Label {
            get {
                return ((string)(this[nameof(Macro6Label)]));
            }
            set {
                this[nameof(Macro6Label)] = value;
            }
        }
    }
}
