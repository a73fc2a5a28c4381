namespace ElmeLix.Properties {
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TerminalMessageFileName {
            get {
                return ((string)(this["TerminalMessageFileName"]));
            }
            set {
                this["TerminalMessageFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RTTYTerminalFile {
            get {
                return ((string)(this["RTTYTerminalFile"]));
            }
            set {
                this["RTTYTerminalFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PSKTerminalFile {
            get {
                return ((string)(this["PSKTerminalFile"]));
            }
            set {
                this["PSKTerminalFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 12pt")]
        public global::System.Drawing.Font SendFont {
            get {
                return ((global::System.Drawing.Font)(this["SendFont"]));
            }
            set {
                this["SendFont"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SendFontBackColor {
            get {
                return ((global::System.Drawing.Color)(this["SendFontBackColor"]));
            }
            set {
                this["SendFontBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        public global::System.Drawing.Color SendFontColor {
            get {
                return ((global::System.Drawing.Color)(this["SendFontColor"]));
            }
            set {
                this["SendFontColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Regular")]
        public global::System.Drawing.FontStyle SendFontStyle {
            get {
                return ((global::System.Drawing.FontStyle)(this["SendFontStyle"]));
            }
            set {
                this["SendFontStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int TerminalFormHeight {
            get {
                return ((int)(this["TerminalFormHeight"]));
            }
            set {
                this["TerminalFormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("750")]
        public int TerminalFormWidth {
            get {
                return ((int)(this["TerminalFormWidth"]));
            }
            set {
                this["TerminalFormWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int TerminalFormXPosition {
            get {
                return ((int)(this["TerminalFormXPosition"]));
            }
            set {
                this["TerminalFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int TerminalFormYPosition {
            get {
                return ((int)(this["TerminalFormYPosition"]));
            }
            set {
                this["TerminalFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int LogFormXPosition {
            get {
                return ((int)(this["LogFormXPosition"]));
            }
            set {
                this["LogFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int LogFormYPosition {
            get {
                return ((int)(this["LogFormYPosition"]));
            }
            set {
                this["LogFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogOpen {
            get {
                return ((bool)(this["LogOpen"]));
            }
            set {
                this["LogOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("107")]
        public int LogSize {
            get {
                return ((int)(this["LogSize"]));
            }
            set {
                this["LogSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\PROGRAMDATA\\HRDLLC\\HRD LOGBOOK\\HRD MY LOGBOOK.MDB")]
        public string HRDPath {
            get {
                return ((string)(this["HRDPath"]));
            }
            set {
                this["HRDPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1100")]
        public string N3FJPPort {
            get {
                return ((string)(this["N3FJPPort"]));
            }
            set {
                this["N3FJPPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int TerminalKeyerSpeed {
            get {
                return ((int)(this["TerminalKeyerSpeed"]));
            }
            set {
                this["TerminalKeyerSpeed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ADIF")]
        public string TypeOfLogging {
            get {
                return ((string)(this["TypeOfLogging"]));
            }
            set {
                this["TypeOfLogging"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool terminalFormOpen {
            get {
                return ((bool)(this["terminalFormOpen"]));
            }
            set {
                this["terminalFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoShutDown {
            get {
                return ((bool)(this["AutoShutDown"]));
            }
            set {
                this["AutoShutDown"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowVFOBOnlyInSplit {
            get {
                return ((bool)(this["ShowVFOBOnlyInSplit"]));
            }
            set {
                this["ShowVFOBOnlyInSplit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SpotAge {
            get {
                return ((decimal)(this["SpotAge"]));
            }
            set {
                this["SpotAge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDRPlayDeviceIndex {
            get {
                return ((string)(this["SDRPlayDeviceIndex"]));
            }
            set {
                this["SDRPlayDeviceIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort5 {
            get {
                return ((string)(this["AUXComPort5"]));
            }
            set {
                this["AUXComPort5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort6 {
            get {
                return ((string)(this["AUXComPort6"]));
            }
            set {
                this["AUXComPort6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate5 {
            get {
                return ((string)(this["AUXBaudRate5"]));
            }
            set {
                this["AUXBaudRate5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate6 {
            get {
                return ((string)(this["AUXBaudRate6"]));
            }
            set {
                this["AUXBaudRate6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent5 {
            get {
                return ((bool)(this["AUXPresent5"]));
            }
            set {
                this["AUXPresent5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent6 {
            get {
                return ((bool)(this["AUXPresent6"]));
            }
            set {
                this["AUXPresent6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat1Tag {
            get {
                return ((string)(this["AuxCat1Tag"]));
            }
            set {
                this["AuxCat1Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat2Tag {
            get {
                return ((string)(this["AuxCat2Tag"]));
            }
            set {
                this["AuxCat2Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat3Tag {
            get {
                return ((string)(this["AuxCat3Tag"]));
            }
            set {
                this["AuxCat3Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat4Tag {
            get {
                return ((string)(this["AuxCat4Tag"]));
            }
            set {
                this["AuxCat4Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat5Tag {
            get {
                return ((string)(this["AuxCat5Tag"]));
            }
            set {
                this["AuxCat5Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat6Tag {
            get {
                return ((string)(this["AuxCat6Tag"]));
            }
            set {
                this["AuxCat6Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux5AutoVFOA {
            get {
                return ((bool)(this["Aux5AutoVFOA"]));
            }
            set {
                this["Aux5AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux6AutoVFOA {
            get {
                return ((bool)(this["Aux6AutoVFOA"]));
            }
            set {
                this["Aux6AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux5AutoVFOB {
            get {
                return ((bool)(this["Aux5AutoVFOB"]));
            }
            set {
                this["Aux5AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux6AutoVFOB {
            get {
                return ((bool)(this["Aux6AutoVFOB"]));
            }
            set {
                this["Aux6AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux5AutoBand {
            get {
                return ((bool)(this["Aux5AutoBand"]));
            }
            set {
                this["Aux5AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux6AutoBand {
            get {
                return ((bool)(this["Aux6AutoBand"]));
            }
            set {
                this["Aux6AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux5AutoInf {
            get {
                return ((bool)(this["Aux5AutoInf"]));
            }
            set {
                this["Aux5AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux6AutoInf {
            get {
                return ((bool)(this["Aux6AutoInf"]));
            }
            set {
                this["Aux6AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux5AutoRate {
            get {
                return ((decimal)(this["Aux5AutoRate"]));
            }
            set {
                this["Aux5AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux6AutoRate {
            get {
                return ((decimal)(this["Aux6AutoRate"]));
            }
            set {
                this["Aux6AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DebugStatus {
            get {
                return ((bool)(this["DebugStatus"]));
            }
            set {
                this["DebugStatus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FTDX9000MP {
            get {
                return ((bool)(this["FTDX9000MP"]));
            }
            set {
                this["FTDX9000MP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZIN")]
        public string ZinSpot {
            get {
                return ((string)(this["ZinSpot"]));
            }
            set {
                this["ZinSpot"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ShortWaveDBXposition {
            get {
                return ((int)(this["ShortWaveDBXposition"]));
            }
            set {
                this["ShortWaveDBXposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ShortwaveDBYPosition {
            get {
                return ((int)(this["ShortwaveDBYPosition"]));
            }
            set {
                this["ShortwaveDBYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int ShortwaveYSize {
            get {
                return ((int)(this["ShortwaveYSize"]));
            }
            set {
                this["ShortwaveYSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShortwaveDBOpen {
            get {
                return ((bool)(this["ShortwaveDBOpen"]));
            }
            set {
                this["ShortwaveDBOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QSY1kHzSnap {
            get {
                return ((bool)(this["QSY1kHzSnap"]));
            }
            set {
                this["QSY1kHzSnap"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CLOUDYDAY")]
        public string Skin {
            get {
                return ((string)(this["Skin"]));
            }
            set {
                this["Skin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SkinFilePath {
            get {
                return ((string)(this["SkinFilePath"]));
            }
            set {
                this["SkinFilePath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SwitchMeterOn {
            get {
                return ((bool)(this["SwitchMeterOn"]));
            }
            set {
                this["SwitchMeterOn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sMeter")]
        public string ActiveMainMeter {
            get {
                return ((string)(this["ActiveMainMeter"]));
            }
            set {
                this["ActiveMainMeter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeCW {
            get {
                return ((bool)(this["IncludeCW"]));
            }
            set {
                this["IncludeCW"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SwitchMeterOnTransmit {
            get {
                return ((bool)(this["SwitchMeterOnTransmit"]));
            }
            set {
                this["SwitchMeterOnTransmit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch1CloseOnExit {
            get {
                return ((bool)(this["Launch1CloseOnExit"]));
            }
            set {
                this["Launch1CloseOnExit"] = value;
            }
        }
    }
}
