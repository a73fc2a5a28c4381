#pragma warning disable 1591

namespace ElmeLix.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch2CloseOnExit {
            get {
                return ((bool)(this[nameof(Launch2CloseOnExit)]));
            }
            set {
                this[nameof(Launch2CloseOnExit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch3CloseOnExit {
            get {
                return ((bool)(this[nameof(Launch3CloseOnExit)]));
            }
            set {
                this[nameof(Launch3CloseOnExit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch4CloseOnExit {
            get {
                return ((bool)(this[nameof(Launch4CloseOnExit)]));
            }
            set {
                this[nameof(Launch4CloseOnExit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch5CloseOnExit {
            get {
                return ((bool)(this[nameof(Launch5CloseOnExit)]));
            }
            set {
                this[nameof(Launch5CloseOnExit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch6CloseOnExit {
            get {
                return ((bool)(this[nameof(Launch6CloseOnExit)]));
            }
            set {
                this[nameof(Launch6CloseOnExit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart5Checked {
            get {
                return ((bool)(this[nameof(AutoStart5Checked)]));
            }
            set {
                this[nameof(AutoStart5Checked)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart6Checked {
            get {
                return ((bool)(this[nameof(AutoStart6Checked)]));
            }
            set {
                this[nameof(AutoStart6Checked)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart5Path {
            get {
                return ((string)(this[nameof(AutoStart5Path)]));
            }
            set {
                this[nameof(AutoStart5Path)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart6Path {
            get {
                return ((string)(this[nameof(AutoStart6Path)]));
            }
            set {
                this[nameof(AutoStart6Path)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SDRPlayFirstRunAPI3 {
            get {
                return ((bool)(this[nameof(SDRPlayFirstRunAPI3)]));
            }
            set {
                this[nameof(SDRPlayFirstRunAPI3)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SDRPlayRfNotch {
            get {
                return ((int)(this[nameof(SDRPlayRfNotch)]));
            }
            set {
                this[nameof(SDRPlayRfNotch)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IqOutEnable {
            get {
                return ((bool)(this[nameof(IqOutEnable)]));
            }
            set {
                this[nameof(IqOutEnable)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IqOutDevice {
            get {
                return ((string)(this[nameof(IqOutDevice)]));
            }
            set {
                this[nameof(IqOutDevice)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartupMacro {
            get {
                return ((string)(this[nameof(StartupMacro)]));
            }
            set {
                this[nameof(StartupMacro)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string Log4OmIP {
            get {
                return ((string)(this[nameof(Log4OmIP)]));
            }
            set {
                this[nameof(Log4OmIP)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50008")]
        public string Log4OmPort {
            get {
                return ((string)(this[nameof(Log4OmPort)]));
            }
            set {
                this[nameof(Log4OmPort)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("show/dx")]
        public string ClubLogFirstSpots {
            get {
                return ((string)(this[nameof(ClubLogFirstSpots)]));
            }
            set {
                this[nameof(ClubLogFirstSpots)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ClubLogNumSpots {
            get {
                return ((int)(this[nameof(ClubLogNumSpots)]));
            }
            set {
                this[nameof(ClubLogNumSpots)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpaceBarTransmit {
            get {
                return ((bool)(this[nameof(SpaceBarTransmit)]));
            }
            set {
                this[nameof(SpaceBarTransmit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("power")]
        public string RightMeterVisible {
            get {
                return ((string)(this[nameof(RightMeterVisible)]));
            }
            set {
                this[nameof(RightMeterVisible)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal MeterTransmitInterval {
            get {
                return ((decimal)(this[nameof(MeterTransmitInterval)]));
            }
            set {
                this[nameof(MeterTransmitInterval)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int AudioFFT_Xposition {
            get {
                return ((int)(this[nameof(AudioFFT_Xposition)]));
            }
            set {
                this[nameof(AudioFFT_Xposition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int AudioFFT_Yposition {
            get {
                return ((int)(this[nameof(AudioFFT_Yposition)]));
            }
            set {
                this[nameof(AudioFFT_Yposition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("763")]
        public int AudioFFT_Width {
            get {
                return ((int)(this[nameof(AudioFFT_Width)]));
            }
            set {
                this[nameof(AudioFFT_Width)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("507")]
        public int AudioFFT_Height {
            get {
                return ((int)(this[nameof(AudioFFT_Height)]));
            }
            set {
                this[nameof(AudioFFT_Height)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioFFT_Open {
            get {
                return ((bool)(this[nameof(AudioFFT_Open)]));
            }
            set {
                this[nameof(AudioFFT_Open)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string AudioFFTDevice {
            get {
                return ((string)(this[nameof(AudioFFTDevice)]));
            }
            set {
                this[nameof(AudioFFTDevice)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int AudioScopeReferenceLevel {
            get {
                return ((int)(this[nameof(AudioScopeReferenceLevel)]));
            }
            set {
                this[nameof(AudioScopeReferenceLevel)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int AudioScopeSplit {
            get {
                return ((int)(this[nameof(AudioScopeSplit)]));
            }
            set {
                this[nameof(AudioScopeSplit)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public int AudioFFTAmplitude {
            get {
                return ((int)(this[nameof(AudioFFTAmplitude)]));
            }
            set {
                this[nameof(AudioFFTAmplitude)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioScope_Open {
            get {
                return ((bool)(this[nameof(AudioScope_Open)]));
            }
            set {
                this[nameof(AudioScope_Open)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int AudioScope_Xposition {
            get {
                return ((int)(this[nameof(AudioScope_Xposition)]));
            }
            set {
                this[nameof(AudioScope_Xposition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int AudioScope_Yposition {
            get {
                return ((int)(this[nameof(AudioScope_Yposition)]));
            }
            set {
                this[nameof(AudioScope_Yposition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25000")]
        public int AudioScopeAmplitude {
            get {
                return ((int)(this[nameof(AudioScopeAmplitude)]));
            }
            set {
                this[nameof(AudioScopeAmplitude)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public int AudioScope_Width {
            get {
                return ((int)(this[nameof(AudioScope_Width)]));
            }
            set {
                this[nameof(AudioScope_Width)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("280")]
        public int AudioScope_Height {
            get {
                return ((int)(this[nameof(AudioScope_Height)]));
            }
            set {
                this[nameof(AudioScope_Height)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string AudioScopeDevice {
            get {
                return ((string)(this[nameof(AudioScopeDevice)]));
            }
            set {
                this[nameof(AudioScopeDevice)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSDA100 {
            get {
                return ((bool)(this[nameof(AutoSDA100)]));
            }
            set {
                this[nameof(AutoSDA100)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClubLogRepaired {
            get {
                return ((bool)(this[nameof(ClubLogRepaired)]));
            }
            set {
                this[nameof(ClubLogRepaired)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableKPOD {
            get {
                return ((bool)(this[nameof(EnableKPOD)]));
            }
            set {
                this[nameof(EnableKPOD)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("power")]
        public string ActiveRightMeter {
            get {
                return ((string)(this[nameof(ActiveRightMeter)]));
            }
            set {
                this[nameof(ActiveRightMeter)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CarrierPointDisable {
            get {
                return ((bool)(this[nameof(CarrierPointDisable)]));
            }
            set {
                this[nameof(CarrierPointDisable)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpeechEnable {
            get {
                return ((bool)(this[nameof(SpeechEnable)]));
            }
            set {
                this[nameof(SpeechEnable)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Zira Desktop")]
        public string SpeechVoice {
            get {
                return ((string)(this[nameof(SpeechVoice)]));
            }
            set {
                this[nameof(SpeechVoice)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SpeechSpeed {
            get {
                return ((int)(this[nameof(SpeechSpeed)]));
            }
            set {
                this[nameof(SpeechSpeed)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int SettingsXPosition {
            get {
                return ((int)(this[nameof(SettingsXPosition)]));
            }
            set {
                this[nameof(SettingsXPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int SettingsYPosition {
            get {
                return ((int)(this[nameof(SettingsYPosition)]));
            }
            set {
                this[nameof(SettingsYPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpectrumPeaks {
            get {
                return ((bool)(this[nameof(SpectrumPeaks)]));
            }
            set {
                this[nameof(SpectrumPeaks)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RFI_dismiss {
            get {
                return ((bool)(this[nameof(RFI_dismiss)]));
            }
            set {
                this[nameof(RFI_dismiss)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch1CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch1CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch1CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch2CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch2CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch2CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch3CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch3CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch3CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch4CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch4CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch4CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch5CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch5CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch5CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch6CommandLine {
            get {
                return ((string)(this[nameof(AutoLaunch6CommandLine)]));
            }
            set {
                this[nameof(AutoLaunch6CommandLine)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomIF {
            get {
                return ((bool)(this[nameof(CustomIF)]));
            }
            set {
                this[nameof(CustomIF)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal CustomIFValue {
            get {
                return ((decimal)(this[nameof(CustomIFValue)]));
            }
            set {
                this[nameof(CustomIFValue)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Win4LogbookPath {
            get {
                return ((string)(this[nameof(Win4LogbookPath)]));
            }
            set {
                this[nameof(Win4LogbookPath)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HRDVersion69 {
            get {
                return ((bool)(this[nameof(HRDVersion69)]));
            }
            set {
                this[nameof(HRDVersion69)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VoicePlayBackEnabled {
            get {
                return ((bool)(this[nameof(VoicePlayBackEnabled)]));
            }
            set {
                this[nameof(VoicePlayBackEnabled)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SculanIPAddress {
            get {
                return ((string)(this[nameof(SculanIPAddress)]));
            }
            set {
                this[nameof(SculanIPAddress)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SculanUserID {
            get {
                return ((string)(this[nameof(SculanUserID)]));
            }
            set {
                this[nameof(SculanUserID)] = value;
            }
        }
    }
}

#pragma warning restore 1591
