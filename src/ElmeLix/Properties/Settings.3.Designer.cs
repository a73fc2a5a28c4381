namespace ElmeLix.Properties {
    using global::System;
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall6 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302124)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302124)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall2 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302151)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302151)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort2 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302178)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302178)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort3 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302201)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302201)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort4 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302224)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302224)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate2 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302247)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302247)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate3 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302272)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302272)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate4 {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302297)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302297)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent2 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302322)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302322)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent3 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302345)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302345)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent4 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302368)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302368)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string K3Scope {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302391)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302391)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double globalOffset {
            get {
                return ((double)(this[global::RadioControl.EmbeddedStrings.ReadString(302406)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302406)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiniInterface {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302431)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302431)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string SpectrumColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302458)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302458)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string SpectrumFillColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302485)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302485)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFirstRun {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302520)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302520)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3/1/1990")]
        public string clLastEntityUpdate {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302541)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302541)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clUserid {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302578)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302578)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clPassword {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302595)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302595)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clEmail {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302616)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302616)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffff00")]
        public string clNewSpotColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302631)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302631)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ff8000")]
        public string clWorkedSpotColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302660)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302660)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clVerifiedSpotColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302695)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302695)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clConfirmedSpotColor {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302734)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302734)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormXPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(302775)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302775)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormYPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(302806)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302806)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clUseDXCluster {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302837)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302837)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clClusterCallSign {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302866)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302866)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dxcluster.us")]
        public string clClusterNode {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(302901)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302901)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFormOpen {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302928)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302928)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("870")]
        public int clFormWidth {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(302949)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302949)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("648")]
        public int clFormHeight {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(302972)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302972)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterAll {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(302997)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(302997)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter160 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303020)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303020)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter80 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303043)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303043)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter60 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303064)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303064)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter40 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303085)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303085)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter30 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303106)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303106)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter20 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303127)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303127)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter17 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303148)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303148)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter15 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303169)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303169)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter12 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303190)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303190)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter10 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303211)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303211)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter6 {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303232)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303232)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilterVHF {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303251)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303251)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterNew {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303274)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303274)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterWorked {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303297)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303297)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterConfirmed {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303326)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303326)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterVerified {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303361)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303361)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZUserID {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(303394)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303394)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZPassword {
            get {
                return ((string)(this[global::RadioControl.EmbeddedStrings.ReadString(303413)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303413)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int QRZFormXPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303436)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303436)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int QRZFormYPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303469)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303469)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("205")]
        public int spectrumSplitSize {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303502)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303502)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("512")]
        public int WaterfallSpeed {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303537)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303537)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FillCB {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303566)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303566)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfoaOpen {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303579)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303579)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfoaXPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303596)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303596)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfoaYPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303623)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303623)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfobOpen {
            get {
                return ((bool)(this[global::RadioControl.EmbeddedStrings.ReadString(303650)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303650)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int vfobXPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303667)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303667)] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int vfobYPosition {
            get {
                return ((int)(this[global::RadioControl.EmbeddedStrings.ReadString(303694)]));
            }
            set {
                this[global::RadioControl.EmbeddedStrings.ReadString(303694)] = value;
            }
        }
    }
}
