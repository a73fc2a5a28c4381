namespace ElmeLix.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro6 {
            get {
                return ((string)(this["Macro6"]));
            }
            set {
                this["Macro6"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 7")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro7Label {
            get {
                return ((string)(this["Macro7Label"]));
            }
            set {
                this["Macro7Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro7 {
            get {
                return ((string)(this["Macro7"]));
            }
            set {
                this["Macro7"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 8")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro8Label {
            get {
                return ((string)(this["Macro8Label"]));
            }
            set {
                this["Macro8Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro8 {
            get {
                return ((string)(this["Macro8"]));
            }
            set {
                this["Macro8"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 9")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro9Label {
            get {
                return ((string)(this["Macro9Label"]));
            }
            set {
                this["Macro9Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro9 {
            get {
                return ((string)(this["Macro9"]));
            }
            set {
                this["Macro9"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 10")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro10Label {
            get {
                return ((string)(this["Macro10Label"]));
            }
            set {
                this["Macro10Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro10 {
            get {
                return ((string)(this["Macro10"]));
            }
            set {
                this["Macro10"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 11")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro11Label {
            get {
                return ((string)(this["Macro11Label"]));
            }
            set {
                this["Macro11Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro11 {
            get {
                return ((string)(this["Macro11"]));
            }
            set {
                this["Macro11"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 12")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro12Label {
            get {
                return ((string)(this["Macro12Label"]));
            }
            set {
                this["Macro12Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro12 {
            get {
                return ((string)(this["Macro12"]));
            }
            set {
                this["Macro12"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 13")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro13Label {
            get {
                return ((string)(this["Macro13Label"]));
            }
            set {
                this["Macro13Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro13 {
            get {
                return ((string)(this["Macro13"]));
            }
            set {
                this["Macro13"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 14")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro14Label {
            get {
                return ((string)(this["Macro14Label"]));
            }
            set {
                this["Macro14Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro14 {
            get {
                return ((string)(this["Macro14"]));
            }
            set {
                this["Macro14"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 15")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro15Label {
            get {
                return ((string)(this["Macro15Label"]));
            }
            set {
                this["Macro15Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro15 {
            get {
                return ((string)(this["Macro15"]));
            }
            set {
                this["Macro15"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 16")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro16Label {
            get {
                return ((string)(this["Macro16Label"]));
            }
            set {
                this["Macro16Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro16 {
            get {
                return ((string)(this["Macro16"]));
            }
            set {
                this["Macro16"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 17")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro17Label {
            get {
                return ((string)(this["Macro17Label"]));
            }
            set {
                this["Macro17Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro17 {
            get {
                return ((string)(this["Macro17"]));
            }
            set {
                this["Macro17"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 18")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro18Label {
            get {
                return ((string)(this["Macro18Label"]));
            }
            set {
                this["Macro18Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro18 {
            get {
                return ((string)(this["Macro18"]));
            }
            set {
                this["Macro18"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 19")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro19Label {
            get {
                return ((string)(this["Macro19Label"]));
            }
            set {
                this["Macro19Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro19 {
            get {
                return ((string)(this["Macro19"]));
            }
            set {
                this["Macro19"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 20")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro20Label {
            get {
                return ((string)(this["Macro20Label"]));
            }
            set {
                this["Macro20Label"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Macro20 {
            get {
                return ((string)(this["Macro20"]));
            }
            set {
                this["Macro20"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int MacroFormStartPositionX {
            get {
                return ((int)(this["MacroFormStartPositionX"]));
            }
            set {
                this["MacroFormStartPositionX"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int MacroFormStartPositionY {
            get {
                return ((int)(this["MacroFormStartPositionY"]));
            }
            set {
                this["MacroFormStartPositionY"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FreqFormStartPositionX {
            get {
                return ((int)(this["FreqFormStartPositionX"]));
            }
            set {
                this["FreqFormStartPositionX"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FreqFormStartPositionY {
            get {
                return ((int)(this["FreqFormStartPositionY"]));
            }
            set {
                this["FreqFormStartPositionY"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool MacroFormOpen {
            get {
                return ((bool)(this["MacroFormOpen"]));
            }
            set {
                this["MacroFormOpen"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool FreqFormOpen {
            get {
                return ((bool)(this["FreqFormOpen"]));
            }
            set {
                this["FreqFormOpen"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("535")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FreqFormXSize {
            get {
                return ((int)(this["FreqFormXSize"]));
            }
            set {
                this["FreqFormXSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("524")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FreqFormYSize {
            get {
                return ((int)(this["FreqFormYSize"]));
            }
            set {
                this["FreqFormYSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool P3FormOpened {
            get {
                return ((bool)(this["P3FormOpened"]));
            }
            set {
                this["P3FormOpened"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool KX3SpectrumFormOpened {
            get {
                return ((bool)(this["KX3SpectrumFormOpened"]));
            }
            set {
                this["KX3SpectrumFormOpened"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("44100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double KX3ScopeSamplingRate {
            get {
                return ((double)(this["KX3ScopeSamplingRate"]));
            }
            set {
                this["KX3ScopeSamplingRate"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4096")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public uint KX3ScopeFFTSamples {
            get {
                return ((uint)(this["KX3ScopeFFTSamples"]));
            }
            set {
                this["KX3ScopeFFTSamples"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public uint KX3ScopeFFTWindowSize {
            get {
                return ((uint)(this["KX3ScopeFFTWindowSize"]));
            }
            set {
                this["KX3ScopeFFTWindowSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int KX3ScopeAveragingValue {
            get {
                return ((int)(this["KX3ScopeAveragingValue"]));
            }
            set {
                this["KX3ScopeAveragingValue"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool KX3ScopeIQSwapped {
            get {
                return ((bool)(this["KX3ScopeIQSwapped"]));
            }
            set {
                this["KX3ScopeIQSwapped"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double KX3ScopeAmplifierCoefficient {
            get {
                return ((double)(this["KX3ScopeAmplifierCoefficient"]));
            }
            set {
                this["KX3ScopeAmplifierCoefficient"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,4095,60,200")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Span {
            get {
                return ((string)(this["KX3Span"]));
            }
            set {
                this["KX3Span"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int KX3ScopeStartingPositionX {
            get {
                return ((int)(this["KX3ScopeStartingPositionX"]));
            }
            set {
                this["KX3ScopeStartingPositionX"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int KX3ScopeStartingPositionY {
            get {
                return ((int)(this["KX3ScopeStartingPositionY"]));
            }
            set {
                this["KX3ScopeStartingPositionY"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("992")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int KX3ScopeWidth {
            get {
                return ((int)(this["KX3ScopeWidth"]));
            }
            set {
                this["KX3ScopeWidth"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("571")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int KX3ScopeHeight {
            get {
                return ((int)(this["KX3ScopeHeight"]));
            }
            set {
                this["KX3ScopeHeight"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool KX3ScopeOpen {
            get {
                return ((bool)(this["KX3ScopeOpen"]));
            }
            set {
                this["KX3ScopeOpen"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall160 {
            get {
                return ((string)(this["KX3Waterfall160"]));
            }
            set {
                this["KX3Waterfall160"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall80 {
            get {
                return ((string)(this["KX3Waterfall80"]));
            }
            set {
                this["KX3Waterfall80"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall60 {
            get {
                return ((string)(this["KX3Waterfall60"]));
            }
            set {
                this["KX3Waterfall60"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall40 {
            get {
                return ((string)(this["KX3Waterfall40"]));
            }
            set {
                this["KX3Waterfall40"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall30 {
            get {
                return ((string)(this["KX3Waterfall30"]));
            }
            set {
                this["KX3Waterfall30"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall20 {
            get {
                return ((string)(this["KX3Waterfall20"]));
            }
            set {
                this["KX3Waterfall20"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall17 {
            get {
                return ((string)(this["KX3Waterfall17"]));
            }
            set {
                this["KX3Waterfall17"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall15 {
            get {
                return ((string)(this["KX3Waterfall15"]));
            }
            set {
                this["KX3Waterfall15"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall12 {
            get {
                return ((string)(this["KX3Waterfall12"]));
            }
            set {
                this["KX3Waterfall12"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string KX3Waterfall10 {
            get {
                return ((string)(this["KX3Waterfall10"]));
            }
            set {
                this["KX3Waterfall10"] = value;
            }
        }
    }
}
