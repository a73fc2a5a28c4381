namespace ElmeLix.Properties {
    using global::System;
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall6 {
            get {
                return ((string)(this[nameof(KX3Waterfall6)]));
            }
            set {
                this[nameof(KX3Waterfall6)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall2 {
            get {
                return ((string)(this[nameof(KX3Waterfall2)]));
            }
            set {
                this[nameof(KX3Waterfall2)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort2 {
            get {
                return ((string)(this[nameof(AUXComPort2)]));
            }
            set {
                this[nameof(AUXComPort2)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort3 {
            get {
                return ((string)(this[nameof(AUXComPort3)]));
            }
            set {
                this[nameof(AUXComPort3)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort4 {
            get {
                return ((string)(this[nameof(AUXComPort4)]));
            }
            set {
                this[nameof(AUXComPort4)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate2 {
            get {
                return ((string)(this[nameof(AUXBaudRate2)]));
            }
            set {
                this[nameof(AUXBaudRate2)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate3 {
            get {
                return ((string)(this[nameof(AUXBaudRate3)]));
            }
            set {
                this[nameof(AUXBaudRate3)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate4 {
            get {
                return ((string)(this[nameof(AUXBaudRate4)]));
            }
            set {
                this[nameof(AUXBaudRate4)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent2 {
            get {
                return ((bool)(this[nameof(AUXPresent2)]));
            }
            set {
                this[nameof(AUXPresent2)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent3 {
            get {
                return ((bool)(this[nameof(AUXPresent3)]));
            }
            set {
                this[nameof(AUXPresent3)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent4 {
            get {
                return ((bool)(this[nameof(AUXPresent4)]));
            }
            set {
                this[nameof(AUXPresent4)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string K3Scope {
            get {
                return ((string)(this[nameof(K3Scope)]));
            }
            set {
                this[nameof(K3Scope)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double globalOffset {
            get {
                return ((double)(this[nameof(globalOffset)]));
            }
            set {
                this[nameof(globalOffset)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiniInterface {
            get {
                return ((bool)(this[nameof(MiniInterface)]));
            }
            set {
                this[nameof(MiniInterface)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string SpectrumColor {
            get {
                return ((string)(this[nameof(SpectrumColor)]));
            }
            set {
                this[nameof(SpectrumColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string SpectrumFillColor {
            get {
                return ((string)(this[nameof(SpectrumFillColor)]));
            }
            set {
                this[nameof(SpectrumFillColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFirstRun {
            get {
                return ((bool)(this[nameof(clFirstRun)]));
            }
            set {
                this[nameof(clFirstRun)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3/1/1990")]
        public string clLastEntityUpdate {
            get {
                return ((string)(this[nameof(clLastEntityUpdate)]));
            }
            set {
                this[nameof(clLastEntityUpdate)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clUserid {
            get {
                return ((string)(this[nameof(clUserid)]));
            }
            set {
                this[nameof(clUserid)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clPassword {
            get {
                return ((string)(this[nameof(clPassword)]));
            }
            set {
                this[nameof(clPassword)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clEmail {
            get {
                return ((string)(this[nameof(clEmail)]));
            }
            set {
                this[nameof(clEmail)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffff00")]
        public string clNewSpotColor {
            get {
                return ((string)(this[nameof(clNewSpotColor)]));
            }
            set {
                this[nameof(clNewSpotColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ff8000")]
        public string clWorkedSpotColor {
            get {
                return ((string)(this[nameof(clWorkedSpotColor)]));
            }
            set {
                this[nameof(clWorkedSpotColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clVerifiedSpotColor {
            get {
                return ((string)(this[nameof(clVerifiedSpotColor)]));
            }
            set {
                this[nameof(clVerifiedSpotColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clConfirmedSpotColor {
            get {
                return ((string)(this[nameof(clConfirmedSpotColor)]));
            }
            set {
                this[nameof(clConfirmedSpotColor)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormXPosition {
            get {
                return ((int)(this[nameof(clFormXPosition)]));
            }
            set {
                this[nameof(clFormXPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormYPosition {
            get {
                return ((int)(this[nameof(clFormYPosition)]));
            }
            set {
                this[nameof(clFormYPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clUseDXCluster {
            get {
                return ((bool)(this[nameof(clUseDXCluster)]));
            }
            set {
                this[nameof(clUseDXCluster)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clClusterCallSign {
            get {
                return ((string)(this[nameof(clClusterCallSign)]));
            }
            set {
                this[nameof(clClusterCallSign)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dxcluster.us")]
        public string clClusterNode {
            get {
                return ((string)(this[nameof(clClusterNode)]));
            }
            set {
                this[nameof(clClusterNode)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFormOpen {
            get {
                return ((bool)(this[nameof(clFormOpen)]));
            }
            set {
                this[nameof(clFormOpen)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("870")]
        public int clFormWidth {
            get {
                return ((int)(this[nameof(clFormWidth)]));
            }
            set {
                this[nameof(clFormWidth)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("648")]
        public int clFormHeight {
            get {
                return ((int)(this[nameof(clFormHeight)]));
            }
            set {
                this[nameof(clFormHeight)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterAll {
            get {
                return ((bool)(this[nameof(clFilterAll)]));
            }
            set {
                this[nameof(clFilterAll)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter160 {
            get {
                return ((bool)(this[nameof(clFilter160)]));
            }
            set {
                this[nameof(clFilter160)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter80 {
            get {
                return ((bool)(this[nameof(clFilter80)]));
            }
            set {
                this[nameof(clFilter80)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter60 {
            get {
                return ((bool)(this[nameof(clFilter60)]));
            }
            set {
                this[nameof(clFilter60)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter40 {
            get {
                return ((bool)(this[nameof(clFilter40)]));
            }
            set {
                this[nameof(clFilter40)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter30 {
            get {
                return ((bool)(this[nameof(clFilter30)]));
            }
            set {
                this[nameof(clFilter30)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter20 {
            get {
                return ((bool)(this[nameof(clFilter20)]));
            }
            set {
                this[nameof(clFilter20)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter17 {
            get {
                return ((bool)(this[nameof(clFilter17)]));
            }
            set {
                this[nameof(clFilter17)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter15 {
            get {
                return ((bool)(this[nameof(clFilter15)]));
            }
            set {
                this[nameof(clFilter15)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter12 {
            get {
                return ((bool)(this[nameof(clFilter12)]));
            }
            set {
                this[nameof(clFilter12)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter10 {
            get {
                return ((bool)(this[nameof(clFilter10)]));
            }
            set {
                this[nameof(clFilter10)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter6 {
            get {
                return ((bool)(this[nameof(clFilter6)]));
            }
            set {
                this[nameof(clFilter6)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilterVHF {
            get {
                return ((bool)(this[nameof(clFilterVHF)]));
            }
            set {
                this[nameof(clFilterVHF)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterNew {
            get {
                return ((bool)(this[nameof(clFilterNew)]));
            }
            set {
                this[nameof(clFilterNew)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterWorked {
            get {
                return ((bool)(this[nameof(clFilterWorked)]));
            }
            set {
                this[nameof(clFilterWorked)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterConfirmed {
            get {
                return ((bool)(this[nameof(clFilterConfirmed)]));
            }
            set {
                this[nameof(clFilterConfirmed)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterVerified {
            get {
                return ((bool)(this[nameof(clFilterVerified)]));
            }
            set {
                this[nameof(clFilterVerified)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZUserID {
            get {
                return ((string)(this[nameof(QRZUserID)]));
            }
            set {
                this[nameof(QRZUserID)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZPassword {
            get {
                return ((string)(this[nameof(QRZPassword)]));
            }
            set {
                this[nameof(QRZPassword)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int QRZFormXPosition {
            get {
                return ((int)(this[nameof(QRZFormXPosition)]));
            }
            set {
                this[nameof(QRZFormXPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int QRZFormYPosition {
            get {
                return ((int)(this[nameof(QRZFormYPosition)]));
            }
            set {
                this[nameof(QRZFormYPosition)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("205")]
        public int spectrumSplitSize {
            get {
                return ((int)(this[nameof(spectrumSplitSize)]));
            }
            set {
                this[nameof(spectrumSplitSize)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("512")]
        public int WaterfallSpeed {
            get {
                return ((int)(this[nameof(WaterfallSpeed)]));
            }
            set {
                this[nameof(WaterfallSpeed)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FillCB {
            get {
                return ((bool)(this[nameof(FillCB)]));
            }
            set {
                this[nameof(FillCB)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfoaOpen {
            get {
                return ((bool)(this[nameof(vfoaOpen)]));
            }
            set {
                this[nameof(vfoaOpen)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfoaXPosition {
            get {
                return ((int)(this[nameof(vfoaXPosition)]));
            }
            set {
                this[nameof(vfoaXPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfoaYPosition {
            get {
                return ((int)(this[nameof(vfoaYPosition)]));
            }
            set {
                this[nameof(vfoaYPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfobOpen {
            get {
                return ((bool)(this[nameof(vfobOpen)]));
            }
            set {
                this[nameof(vfobOpen)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfobXPosition {
            get {
                return ((int)(this[nameof(vfobXPosition)]));
            }
            set {
                this[nameof(vfobXPosition)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int vfobYPosition {
            get {
                return ((int)(this[nameof(vfobYPosition)]));
            }
            set {
                this[nameof(vfobYPosition)] = value;
            }
        }
    }
}
