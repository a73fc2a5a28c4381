#pragma warning disable 1591

namespace ElmeLix.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch2CloseOnExit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296618)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296618)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch3CloseOnExit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296655)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296655)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch4CloseOnExit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296692)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296692)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch5CloseOnExit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296729)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296729)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch6CloseOnExit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296766)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296766)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart5Checked {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296803)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296803)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart6Checked {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296838)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296838)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart5Path {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(296873)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296873)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart6Path {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(296902)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296902)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SDRPlayFirstRunAPI3 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296931)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296931)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SDRPlayRfNotch {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(296970)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296970)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IqOutEnable {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(296999)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(296999)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IqOutDevice {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297022)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297022)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartupMacro {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297045)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297045)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string Log4OmIP {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297070)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297070)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50008")]
        public string Log4OmPort {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297087)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297087)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("show/dx")]
        public string ClubLogFirstSpots {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297108)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297108)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ClubLogNumSpots {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297143)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297143)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpaceBarTransmit {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297174)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297174)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("power")]
        public string RightMeterVisible {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(304102)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(304102)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal MeterTransmitInterval {
            get {
                return ((decimal)(this[global::RadioControl.EmbeddedStrings.ReadString(297207)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297207)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int AudioFFT_Xposition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297250)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297250)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int AudioFFT_Yposition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297287)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297287)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("763")]
        public int AudioFFT_Width {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297324)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297324)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("507")]
        public int AudioFFT_Height {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297353)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297353)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioFFT_Open {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297384)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297384)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string AudioFFTDevice {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297411)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297411)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int AudioScopeReferenceLevel {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297440)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297440)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int AudioScopeSplit {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297489)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297489)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int AudioFFTAmplitude {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297520)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297520)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioScope_Open {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297555)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297555)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int AudioScope_Xposition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297586)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297586)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int AudioScope_Yposition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297627)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297627)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25000")]
        public int AudioScopeAmplitude {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297668)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297668)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public int AudioScope_Width {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297707)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297707)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("280")]
        public int AudioScope_Height {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(297740)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297740)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string AudioScopeDevice {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297775)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297775)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSDA100 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297808)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297808)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClubLogRepaired {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297829)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297829)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableKPOD {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297860)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297860)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("power")]
        public string ActiveRightMeter {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297881)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297881)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CarrierPointDisable {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297914)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297914)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpeechEnable {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(297953)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297953)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Zira Desktop")]
        public string SpeechVoice {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(297978)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(297978)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SpeechSpeed {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(298001)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298001)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int SettingsXPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(298024)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298024)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int SettingsYPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(298059)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298059)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpectrumPeaks {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(298094)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298094)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RFI_dismiss {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(298121)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298121)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch1CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298144)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298144)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch2CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298189)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298189)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch3CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298234)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298234)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch4CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298279)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298279)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch5CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298324)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298324)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch6CommandLine {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298369)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298369)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomIF {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(298414)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298414)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal CustomIFValue {
            get {
                return ((decimal)(this[global::RadioControl.EmbeddedStrings.ReadString(298431)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298431)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Win4LogbookPath {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298458)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298458)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HRDVersion69 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(298489)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298489)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VoicePlayBackEnabled {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(298514)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298514)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SculanIPAddress {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298555)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298555)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SculanUserID {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(298586)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(298586)] = value;
            }
        }
    }
}

#pragma warning restore 1591
