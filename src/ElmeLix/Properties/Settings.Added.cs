namespace ElmeLix.Properties {

    // Settings that the code reads and no other piece declares; the defaults are those the code implies.
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ASIODeviceName {
            get {
                return ((string)(this[nameof(ASIODeviceName)]));
            }
            set {
                this[nameof(ASIODeviceName)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddOnPacPromoDontShow {
            get {
                return ((bool)(this[nameof(AddOnPacPromoDontShow)]));
            }
            set {
                this[nameof(AddOnPacPromoDontShow)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AddOnPacPromoLastVersion {
            get {
                return ((string)(this[nameof(AddOnPacPromoLastVersion)]));
            }
            set {
                this[nameof(AddOnPacPromoLastVersion)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime AddOnPacPromoRemindAfterUtc {
            get {
                return ((global::System.DateTime)(this[nameof(AddOnPacPromoRemindAfterUtc)]));
            }
            set {
                this[nameof(AddOnPacPromoRemindAfterUtc)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AssignTerminalFileToMode {
            get {
                return ((bool)(this[nameof(AssignTerminalFileToMode)]));
            }
            set {
                this[nameof(AssignTerminalFileToMode)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioBits {
            get {
                return ((int)(this[nameof(AudioBits)]));
            }
            set {
                this[nameof(AudioBits)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioReceiveDevice {
            get {
                return ((string)(this[nameof(AudioReceiveDevice)]));
            }
            set {
                this[nameof(AudioReceiveDevice)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioTransmitDevice {
            get {
                return ((string)(this[nameof(AudioTransmitDevice)]));
            }
            set {
                this[nameof(AudioTransmitDevice)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart1Checked {
            get {
                return ((bool)(this[nameof(AutoStart1Checked)]));
            }
            set {
                this[nameof(AutoStart1Checked)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart2Checked {
            get {
                return ((bool)(this[nameof(AutoStart2Checked)]));
            }
            set {
                this[nameof(AutoStart2Checked)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart3Checked {
            get {
                return ((bool)(this[nameof(AutoStart3Checked)]));
            }
            set {
                this[nameof(AutoStart3Checked)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart3Path {
            get {
                return ((string)(this[nameof(AutoStart3Path)]));
            }
            set {
                this[nameof(AutoStart3Path)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart4Checked {
            get {
                return ((bool)(this[nameof(AutoStart4Checked)]));
            }
            set {
                this[nameof(AutoStart4Checked)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart4Path {
            get {
                return ((string)(this[nameof(AutoStart4Path)]));
            }
            set {
                this[nameof(AutoStart4Path)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoUpdateCheck {
            get {
                return ((bool)(this[nameof(AutoUpdateCheck)]));
            }
            set {
                this[nameof(AutoUpdateCheck)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoBand {
            get {
                return ((bool)(this[nameof(Aux1AutoBand)]));
            }
            set {
                this[nameof(Aux1AutoBand)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoInf {
            get {
                return ((bool)(this[nameof(Aux1AutoInf)]));
            }
            set {
                this[nameof(Aux1AutoInf)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux1AutoRate {
            get {
                return ((decimal)(this[nameof(Aux1AutoRate)]));
            }
            set {
                this[nameof(Aux1AutoRate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoVFOA {
            get {
                return ((bool)(this[nameof(Aux1AutoVFOA)]));
            }
            set {
                this[nameof(Aux1AutoVFOA)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoVFOB {
            get {
                return ((bool)(this[nameof(Aux1AutoVFOB)]));
            }
            set {
                this[nameof(Aux1AutoVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoBand {
            get {
                return ((bool)(this[nameof(Aux2AutoBand)]));
            }
            set {
                this[nameof(Aux2AutoBand)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoInf {
            get {
                return ((bool)(this[nameof(Aux2AutoInf)]));
            }
            set {
                this[nameof(Aux2AutoInf)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux2AutoRate {
            get {
                return ((decimal)(this[nameof(Aux2AutoRate)]));
            }
            set {
                this[nameof(Aux2AutoRate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoVFOA {
            get {
                return ((bool)(this[nameof(Aux2AutoVFOA)]));
            }
            set {
                this[nameof(Aux2AutoVFOA)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoVFOB {
            get {
                return ((bool)(this[nameof(Aux2AutoVFOB)]));
            }
            set {
                this[nameof(Aux2AutoVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoBand {
            get {
                return ((bool)(this[nameof(Aux3AutoBand)]));
            }
            set {
                this[nameof(Aux3AutoBand)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoInf {
            get {
                return ((bool)(this[nameof(Aux3AutoInf)]));
            }
            set {
                this[nameof(Aux3AutoInf)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux3AutoRate {
            get {
                return ((decimal)(this[nameof(Aux3AutoRate)]));
            }
            set {
                this[nameof(Aux3AutoRate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoVFOA {
            get {
                return ((bool)(this[nameof(Aux3AutoVFOA)]));
            }
            set {
                this[nameof(Aux3AutoVFOA)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoVFOB {
            get {
                return ((bool)(this[nameof(Aux3AutoVFOB)]));
            }
            set {
                this[nameof(Aux3AutoVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoBand {
            get {
                return ((bool)(this[nameof(Aux4AutoBand)]));
            }
            set {
                this[nameof(Aux4AutoBand)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoInf {
            get {
                return ((bool)(this[nameof(Aux4AutoInf)]));
            }
            set {
                this[nameof(Aux4AutoInf)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux4AutoRate {
            get {
                return ((decimal)(this[nameof(Aux4AutoRate)]));
            }
            set {
                this[nameof(Aux4AutoRate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoVFOA {
            get {
                return ((bool)(this[nameof(Aux4AutoVFOA)]));
            }
            set {
                this[nameof(Aux4AutoVFOA)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoVFOB {
            get {
                return ((bool)(this[nameof(Aux4AutoVFOB)]));
            }
            set {
                this[nameof(Aux4AutoVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge10m {
            get {
                return ((string)(this[nameof(BandEdge10m)]));
            }
            set {
                this[nameof(BandEdge10m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge12m {
            get {
                return ((string)(this[nameof(BandEdge12m)]));
            }
            set {
                this[nameof(BandEdge12m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge15m {
            get {
                return ((string)(this[nameof(BandEdge15m)]));
            }
            set {
                this[nameof(BandEdge15m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge160m {
            get {
                return ((string)(this[nameof(BandEdge160m)]));
            }
            set {
                this[nameof(BandEdge160m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge17m {
            get {
                return ((string)(this[nameof(BandEdge17m)]));
            }
            set {
                this[nameof(BandEdge17m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge20m {
            get {
                return ((string)(this[nameof(BandEdge20m)]));
            }
            set {
                this[nameof(BandEdge20m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge2m {
            get {
                return ((string)(this[nameof(BandEdge2m)]));
            }
            set {
                this[nameof(BandEdge2m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge30m {
            get {
                return ((string)(this[nameof(BandEdge30m)]));
            }
            set {
                this[nameof(BandEdge30m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge40m {
            get {
                return ((string)(this[nameof(BandEdge40m)]));
            }
            set {
                this[nameof(BandEdge40m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge60m {
            get {
                return ((string)(this[nameof(BandEdge60m)]));
            }
            set {
                this[nameof(BandEdge60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge6m {
            get {
                return ((string)(this[nameof(BandEdge6m)]));
            }
            set {
                this[nameof(BandEdge6m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdge80m {
            get {
                return ((string)(this[nameof(BandEdge80m)]));
            }
            set {
                this[nameof(BandEdge80m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandEdgeMarkerColor {
            get {
                return ((string)(this[nameof(BandEdgeMarkerColor)]));
            }
            set {
                this[nameof(BandEdgeMarkerColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BandEdgeWidth {
            get {
                return ((int)(this[nameof(BandEdgeWidth)]));
            }
            set {
                this[nameof(BandEdgeWidth)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BandFilterP1Selected {
            get {
                return ((bool)(this[nameof(BandFilterP1Selected)]));
            }
            set {
                this[nameof(BandFilterP1Selected)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BandFilterP2Selected {
            get {
                return ((bool)(this[nameof(BandFilterP2Selected)]));
            }
            set {
                this[nameof(BandFilterP2Selected)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandFilterPresetI {
            get {
                return ((string)(this[nameof(BandFilterPresetI)]));
            }
            set {
                this[nameof(BandFilterPresetI)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandFilterPresetII {
            get {
                return ((string)(this[nameof(BandFilterPresetII)]));
            }
            set {
                this[nameof(BandFilterPresetII)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CWSkimmer {
            get {
                return ((bool)(this[nameof(CWSkimmer)]));
            }
            set {
                this[nameof(CWSkimmer)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CWTerminalFile {
            get {
                return ((string)(this[nameof(CWTerminalFile)]));
            }
            set {
                this[nameof(CWTerminalFile)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel10_60m {
            get {
                return ((string)(this[nameof(Channel10_60m)]));
            }
            set {
                this[nameof(Channel10_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel1_60m {
            get {
                return ((string)(this[nameof(Channel1_60m)]));
            }
            set {
                this[nameof(Channel1_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel2_60m {
            get {
                return ((string)(this[nameof(Channel2_60m)]));
            }
            set {
                this[nameof(Channel2_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel3_60m {
            get {
                return ((string)(this[nameof(Channel3_60m)]));
            }
            set {
                this[nameof(Channel3_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel4_60m {
            get {
                return ((string)(this[nameof(Channel4_60m)]));
            }
            set {
                this[nameof(Channel4_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel5_60m {
            get {
                return ((string)(this[nameof(Channel5_60m)]));
            }
            set {
                this[nameof(Channel5_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel6_60m {
            get {
                return ((string)(this[nameof(Channel6_60m)]));
            }
            set {
                this[nameof(Channel6_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel7_60m {
            get {
                return ((string)(this[nameof(Channel7_60m)]));
            }
            set {
                this[nameof(Channel7_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel8_60m {
            get {
                return ((string)(this[nameof(Channel8_60m)]));
            }
            set {
                this[nameof(Channel8_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel9_60m {
            get {
                return ((string)(this[nameof(Channel9_60m)]));
            }
            set {
                this[nameof(Channel9_60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA10 {
            get {
                return ((double)(this[nameof(CoefficientA10)]));
            }
            set {
                this[nameof(CoefficientA10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA12 {
            get {
                return ((double)(this[nameof(CoefficientA12)]));
            }
            set {
                this[nameof(CoefficientA12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA15 {
            get {
                return ((double)(this[nameof(CoefficientA15)]));
            }
            set {
                this[nameof(CoefficientA15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA160 {
            get {
                return ((double)(this[nameof(CoefficientA160)]));
            }
            set {
                this[nameof(CoefficientA160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA17 {
            get {
                return ((double)(this[nameof(CoefficientA17)]));
            }
            set {
                this[nameof(CoefficientA17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA20 {
            get {
                return ((double)(this[nameof(CoefficientA20)]));
            }
            set {
                this[nameof(CoefficientA20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA30 {
            get {
                return ((double)(this[nameof(CoefficientA30)]));
            }
            set {
                this[nameof(CoefficientA30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA40 {
            get {
                return ((double)(this[nameof(CoefficientA40)]));
            }
            set {
                this[nameof(CoefficientA40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA6 {
            get {
                return ((double)(this[nameof(CoefficientA6)]));
            }
            set {
                this[nameof(CoefficientA6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA60 {
            get {
                return ((double)(this[nameof(CoefficientA60)]));
            }
            set {
                this[nameof(CoefficientA60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientA80 {
            get {
                return ((double)(this[nameof(CoefficientA80)]));
            }
            set {
                this[nameof(CoefficientA80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB10 {
            get {
                return ((double)(this[nameof(CoefficientB10)]));
            }
            set {
                this[nameof(CoefficientB10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB12 {
            get {
                return ((double)(this[nameof(CoefficientB12)]));
            }
            set {
                this[nameof(CoefficientB12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB15 {
            get {
                return ((double)(this[nameof(CoefficientB15)]));
            }
            set {
                this[nameof(CoefficientB15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB160 {
            get {
                return ((double)(this[nameof(CoefficientB160)]));
            }
            set {
                this[nameof(CoefficientB160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB17 {
            get {
                return ((double)(this[nameof(CoefficientB17)]));
            }
            set {
                this[nameof(CoefficientB17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB20 {
            get {
                return ((double)(this[nameof(CoefficientB20)]));
            }
            set {
                this[nameof(CoefficientB20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB30 {
            get {
                return ((double)(this[nameof(CoefficientB30)]));
            }
            set {
                this[nameof(CoefficientB30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB40 {
            get {
                return ((double)(this[nameof(CoefficientB40)]));
            }
            set {
                this[nameof(CoefficientB40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB6 {
            get {
                return ((double)(this[nameof(CoefficientB6)]));
            }
            set {
                this[nameof(CoefficientB6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB60 {
            get {
                return ((double)(this[nameof(CoefficientB60)]));
            }
            set {
                this[nameof(CoefficientB60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientB80 {
            get {
                return ((double)(this[nameof(CoefficientB80)]));
            }
            set {
                this[nameof(CoefficientB80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC10 {
            get {
                return ((double)(this[nameof(CoefficientC10)]));
            }
            set {
                this[nameof(CoefficientC10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC12 {
            get {
                return ((double)(this[nameof(CoefficientC12)]));
            }
            set {
                this[nameof(CoefficientC12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC15 {
            get {
                return ((double)(this[nameof(CoefficientC15)]));
            }
            set {
                this[nameof(CoefficientC15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC160 {
            get {
                return ((double)(this[nameof(CoefficientC160)]));
            }
            set {
                this[nameof(CoefficientC160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC17 {
            get {
                return ((double)(this[nameof(CoefficientC17)]));
            }
            set {
                this[nameof(CoefficientC17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC20 {
            get {
                return ((double)(this[nameof(CoefficientC20)]));
            }
            set {
                this[nameof(CoefficientC20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC30 {
            get {
                return ((double)(this[nameof(CoefficientC30)]));
            }
            set {
                this[nameof(CoefficientC30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC40 {
            get {
                return ((double)(this[nameof(CoefficientC40)]));
            }
            set {
                this[nameof(CoefficientC40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC6 {
            get {
                return ((double)(this[nameof(CoefficientC6)]));
            }
            set {
                this[nameof(CoefficientC6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC60 {
            get {
                return ((double)(this[nameof(CoefficientC60)]));
            }
            set {
                this[nameof(CoefficientC60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CoefficientC80 {
            get {
                return ((double)(this[nameof(CoefficientC80)]));
            }
            set {
                this[nameof(CoefficientC80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CrosshairColor {
            get {
                return ((string)(this[nameof(CrosshairColor)]));
            }
            set {
                this[nameof(CrosshairColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://data.fcc.gov")]
        public string CallsignLookupHost {
            get {
                return ((string)(this[nameof(CallsignLookupHost)]));
            }
            set {
                this[nameof(CallsignLookupHost)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomPipeName {
            get {
                return ((string)(this[nameof(CustomPipeName)]));
            }
            set {
                this[nameof(CustomPipeName)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.999")]
        public double DC_Correction_Alpha {
            get {
                return ((double)(this[nameof(DC_Correction_Alpha)]));
            }
            set {
                this[nameof(DC_Correction_Alpha)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string DXKeeperIP {
            get {
                return ((string)(this[nameof(DXKeeperIP)]));
            }
            set {
                this[nameof(DXKeeperIP)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string DXKeeperPort {
            get {
                return ((string)(this[nameof(DXKeeperPort)]));
            }
            set {
                this[nameof(DXKeeperPort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExternalAudioInput {
            get {
                return ((string)(this[nameof(ExternalAudioInput)]));
            }
            set {
                this[nameof(ExternalAudioInput)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F1Macro {
            get {
                return ((string)(this[nameof(F1Macro)]));
            }
            set {
                this[nameof(F1Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F2Macro {
            get {
                return ((string)(this[nameof(F2Macro)]));
            }
            set {
                this[nameof(F2Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F3Macro {
            get {
                return ((string)(this[nameof(F3Macro)]));
            }
            set {
                this[nameof(F3Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F4Macro {
            get {
                return ((string)(this[nameof(F4Macro)]));
            }
            set {
                this[nameof(F4Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F5Macro {
            get {
                return ((string)(this[nameof(F5Macro)]));
            }
            set {
                this[nameof(F5Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F6Macro {
            get {
                return ((string)(this[nameof(F6Macro)]));
            }
            set {
                this[nameof(F6Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F7Macro {
            get {
                return ((string)(this[nameof(F7Macro)]));
            }
            set {
                this[nameof(F7Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F8Macro {
            get {
                return ((string)(this[nameof(F8Macro)]));
            }
            set {
                this[nameof(F8Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FillCBVFOB {
            get {
                return ((bool)(this[nameof(FillCBVFOB)]));
            }
            set {
                this[nameof(FillCBVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FilterPreset1 {
            get {
                return ((string)(this[nameof(FilterPreset1)]));
            }
            set {
                this[nameof(FilterPreset1)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FrequencyFormColor {
            get {
                return ((string)(this[nameof(FrequencyFormColor)]));
            }
            set {
                this[nameof(FrequencyFormColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Gain {
            get {
                return ((double)(this[nameof(Gain)]));
            }
            set {
                this[nameof(Gain)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain10 {
            get {
                return ((double)(this[nameof(Gain10)]));
            }
            set {
                this[nameof(Gain10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain12 {
            get {
                return ((double)(this[nameof(Gain12)]));
            }
            set {
                this[nameof(Gain12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain15 {
            get {
                return ((double)(this[nameof(Gain15)]));
            }
            set {
                this[nameof(Gain15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain160 {
            get {
                return ((double)(this[nameof(Gain160)]));
            }
            set {
                this[nameof(Gain160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain17 {
            get {
                return ((double)(this[nameof(Gain17)]));
            }
            set {
                this[nameof(Gain17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain20 {
            get {
                return ((double)(this[nameof(Gain20)]));
            }
            set {
                this[nameof(Gain20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain30 {
            get {
                return ((double)(this[nameof(Gain30)]));
            }
            set {
                this[nameof(Gain30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain40 {
            get {
                return ((double)(this[nameof(Gain40)]));
            }
            set {
                this[nameof(Gain40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain6 {
            get {
                return ((double)(this[nameof(Gain6)]));
            }
            set {
                this[nameof(Gain6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain60 {
            get {
                return ((double)(this[nameof(Gain60)]));
            }
            set {
                this[nameof(Gain60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double Gain80 {
            get {
                return ((double)(this[nameof(Gain80)]));
            }
            set {
                this[nameof(Gain80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("418")]
        public int MacroFormXSize {
            get {
                return ((int)(this[nameof(MacroFormXSize)]));
            }
            set {
                this[nameof(MacroFormXSize)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("144")]
        public int MacroFormYSize {
            get {
                return ((int)(this[nameof(MacroFormYSize)]));
            }
            set {
                this[nameof(MacroFormYSize)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string MiniScreenTab {
            get {
                return ((string)(this[nameof(MiniScreenTab)]));
            }
            set {
                this[nameof(MiniScreenTab)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ModelOfYaesu {
            get {
                return ((string)(this[nameof(ModelOfYaesu)]));
            }
            set {
                this[nameof(ModelOfYaesu)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MouseCursorEnabled {
            get {
                return ((bool)(this[nameof(MouseCursorEnabled)]));
            }
            set {
                this[nameof(MouseCursorEnabled)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string N3FJPIP {
            get {
                return ((string)(this[nameof(N3FJPIP)]));
            }
            set {
                this[nameof(N3FJPIP)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OperatorCallsign {
            get {
                return ((string)(this[nameof(OperatorCallsign)]));
            }
            set {
                this[nameof(OperatorCallsign)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PeakHoldColor {
            get {
                return ((string)(this[nameof(PeakHoldColor)]));
            }
            set {
                this[nameof(PeakHoldColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase {
            get {
                return ((double)(this[nameof(Phase)]));
            }
            set {
                this[nameof(Phase)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase10 {
            get {
                return ((double)(this[nameof(Phase10)]));
            }
            set {
                this[nameof(Phase10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase12 {
            get {
                return ((double)(this[nameof(Phase12)]));
            }
            set {
                this[nameof(Phase12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase15 {
            get {
                return ((double)(this[nameof(Phase15)]));
            }
            set {
                this[nameof(Phase15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase160 {
            get {
                return ((double)(this[nameof(Phase160)]));
            }
            set {
                this[nameof(Phase160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase17 {
            get {
                return ((double)(this[nameof(Phase17)]));
            }
            set {
                this[nameof(Phase17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase20 {
            get {
                return ((double)(this[nameof(Phase20)]));
            }
            set {
                this[nameof(Phase20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase30 {
            get {
                return ((double)(this[nameof(Phase30)]));
            }
            set {
                this[nameof(Phase30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase40 {
            get {
                return ((double)(this[nameof(Phase40)]));
            }
            set {
                this[nameof(Phase40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase6 {
            get {
                return ((double)(this[nameof(Phase6)]));
            }
            set {
                this[nameof(Phase6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase60 {
            get {
                return ((double)(this[nameof(Phase60)]));
            }
            set {
                this[nameof(Phase60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase80 {
            get {
                return ((double)(this[nameof(Phase80)]));
            }
            set {
                this[nameof(Phase80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power10m {
            get {
                return ((decimal)(this[nameof(Power10m)]));
            }
            set {
                this[nameof(Power10m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power12m {
            get {
                return ((decimal)(this[nameof(Power12m)]));
            }
            set {
                this[nameof(Power12m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power15m {
            get {
                return ((decimal)(this[nameof(Power15m)]));
            }
            set {
                this[nameof(Power15m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power160m {
            get {
                return ((decimal)(this[nameof(Power160m)]));
            }
            set {
                this[nameof(Power160m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power17m {
            get {
                return ((decimal)(this[nameof(Power17m)]));
            }
            set {
                this[nameof(Power17m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power20m {
            get {
                return ((decimal)(this[nameof(Power20m)]));
            }
            set {
                this[nameof(Power20m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power30m {
            get {
                return ((decimal)(this[nameof(Power30m)]));
            }
            set {
                this[nameof(Power30m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power40m {
            get {
                return ((decimal)(this[nameof(Power40m)]));
            }
            set {
                this[nameof(Power40m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power60m {
            get {
                return ((decimal)(this[nameof(Power60m)]));
            }
            set {
                this[nameof(Power60m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power6m {
            get {
                return ((decimal)(this[nameof(Power6m)]));
            }
            set {
                this[nameof(Power6m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power80m {
            get {
                return ((decimal)(this[nameof(Power80m)]));
            }
            set {
                this[nameof(Power80m)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QSYSnap {
            get {
                return ((bool)(this[nameof(QSYSnap)]));
            }
            set {
                this[nameof(QSYSnap)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SDRPlayFirstRun {
            get {
                return ((bool)(this[nameof(SDRPlayFirstRun)]));
            }
            set {
                this[nameof(SDRPlayFirstRun)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SDRPlayGain {
            get {
                return ((int)(this[nameof(SDRPlayGain)]));
            }
            set {
                this[nameof(SDRPlayGain)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDRPlayRSPIIAntenna {
            get {
                return ((string)(this[nameof(SDRPlayRSPIIAntenna)]));
            }
            set {
                this[nameof(SDRPlayRSPIIAntenna)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SDRPlayWarning {
            get {
                return ((bool)(this[nameof(SDRPlayWarning)]));
            }
            set {
                this[nameof(SDRPlayWarning)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope10LBL {
            get {
                return ((string)(this[nameof(Scope10LBL)]));
            }
            set {
                this[nameof(Scope10LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope10Macro {
            get {
                return ((string)(this[nameof(Scope10Macro)]));
            }
            set {
                this[nameof(Scope10Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope1LBL {
            get {
                return ((string)(this[nameof(Scope1LBL)]));
            }
            set {
                this[nameof(Scope1LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope1Macro {
            get {
                return ((string)(this[nameof(Scope1Macro)]));
            }
            set {
                this[nameof(Scope1Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope2LBL {
            get {
                return ((string)(this[nameof(Scope2LBL)]));
            }
            set {
                this[nameof(Scope2LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope2Macro {
            get {
                return ((string)(this[nameof(Scope2Macro)]));
            }
            set {
                this[nameof(Scope2Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope3LBL {
            get {
                return ((string)(this[nameof(Scope3LBL)]));
            }
            set {
                this[nameof(Scope3LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope3Macro {
            get {
                return ((string)(this[nameof(Scope3Macro)]));
            }
            set {
                this[nameof(Scope3Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope4LBL {
            get {
                return ((string)(this[nameof(Scope4LBL)]));
            }
            set {
                this[nameof(Scope4LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope4Macro {
            get {
                return ((string)(this[nameof(Scope4Macro)]));
            }
            set {
                this[nameof(Scope4Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope5LBL {
            get {
                return ((string)(this[nameof(Scope5LBL)]));
            }
            set {
                this[nameof(Scope5LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope5Macro {
            get {
                return ((string)(this[nameof(Scope5Macro)]));
            }
            set {
                this[nameof(Scope5Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope6LBL {
            get {
                return ((string)(this[nameof(Scope6LBL)]));
            }
            set {
                this[nameof(Scope6LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope6Macro {
            get {
                return ((string)(this[nameof(Scope6Macro)]));
            }
            set {
                this[nameof(Scope6Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope7LBL {
            get {
                return ((string)(this[nameof(Scope7LBL)]));
            }
            set {
                this[nameof(Scope7LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope7Macro {
            get {
                return ((string)(this[nameof(Scope7Macro)]));
            }
            set {
                this[nameof(Scope7Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope8LBL {
            get {
                return ((string)(this[nameof(Scope8LBL)]));
            }
            set {
                this[nameof(Scope8LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope8Macro {
            get {
                return ((string)(this[nameof(Scope8Macro)]));
            }
            set {
                this[nameof(Scope8Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope9LBL {
            get {
                return ((string)(this[nameof(Scope9LBL)]));
            }
            set {
                this[nameof(Scope9LBL)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope9Macro {
            get {
                return ((string)(this[nameof(Scope9Macro)]));
            }
            set {
                this[nameof(Scope9Macro)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ScopeAveragingVFOB {
            get {
                return ((int)(this[nameof(ScopeAveragingVFOB)]));
            }
            set {
                this[nameof(ScopeAveragingVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50002")]
        public string ScuAudioPort {
            get {
                return ((string)(this[nameof(ScuAudioPort)]));
            }
            set {
                this[nameof(ScuAudioPort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50001")]
        public string ScuCatPort {
            get {
                return ((string)(this[nameof(ScuCatPort)]));
            }
            set {
                this[nameof(ScuCatPort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50000")]
        public string ScuControlPort {
            get {
                return ((string)(this[nameof(ScuControlPort)]));
            }
            set {
                this[nameof(ScuControlPort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50003")]
        public string ScuScopePort {
            get {
                return ((string)(this[nameof(ScuScopePort)]));
            }
            set {
                this[nameof(ScuScopePort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SculanPassword {
            get {
                return ((string)(this[nameof(SculanPassword)]));
            }
            set {
                this[nameof(SculanPassword)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SculanSpectrumVFOBHeight {
            get {
                return ((int)(this[nameof(SculanSpectrumVFOBHeight)]));
            }
            set {
                this[nameof(SculanSpectrumVFOBHeight)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SculanSpectrumVFOBWidth {
            get {
                return ((int)(this[nameof(SculanSpectrumVFOBWidth)]));
            }
            set {
                this[nameof(SculanSpectrumVFOBWidth)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SculanSpectrumVFOBXPosition {
            get {
                return ((int)(this[nameof(SculanSpectrumVFOBXPosition)]));
            }
            set {
                this[nameof(SculanSpectrumVFOBXPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SculanSpectrumVFOBYPosition {
            get {
                return ((int)(this[nameof(SculanSpectrumVFOBYPosition)]));
            }
            set {
                this[nameof(SculanSpectrumVFOBYPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain10 {
            get {
                return ((int)(this[nameof(SdrPlayGain10)]));
            }
            set {
                this[nameof(SdrPlayGain10)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain12 {
            get {
                return ((int)(this[nameof(SdrPlayGain12)]));
            }
            set {
                this[nameof(SdrPlayGain12)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain15 {
            get {
                return ((int)(this[nameof(SdrPlayGain15)]));
            }
            set {
                this[nameof(SdrPlayGain15)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain160 {
            get {
                return ((int)(this[nameof(SdrPlayGain160)]));
            }
            set {
                this[nameof(SdrPlayGain160)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain17 {
            get {
                return ((int)(this[nameof(SdrPlayGain17)]));
            }
            set {
                this[nameof(SdrPlayGain17)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain20 {
            get {
                return ((int)(this[nameof(SdrPlayGain20)]));
            }
            set {
                this[nameof(SdrPlayGain20)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain30 {
            get {
                return ((int)(this[nameof(SdrPlayGain30)]));
            }
            set {
                this[nameof(SdrPlayGain30)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain40 {
            get {
                return ((int)(this[nameof(SdrPlayGain40)]));
            }
            set {
                this[nameof(SdrPlayGain40)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain6 {
            get {
                return ((int)(this[nameof(SdrPlayGain6)]));
            }
            set {
                this[nameof(SdrPlayGain6)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain60 {
            get {
                return ((int)(this[nameof(SdrPlayGain60)]));
            }
            set {
                this[nameof(SdrPlayGain60)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SdrPlayGain80 {
            get {
                return ((int)(this[nameof(SdrPlayGain80)]));
            }
            set {
                this[nameof(SdrPlayGain80)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSpotsInSpectrum {
            get {
                return ((bool)(this[nameof(ShowSpotsInSpectrum)]));
            }
            set {
                this[nameof(ShowSpotsInSpectrum)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSpotsInSpectrumVFOB {
            get {
                return ((bool)(this[nameof(ShowSpotsInSpectrumVFOB)]));
            }
            set {
                this[nameof(ShowSpotsInSpectrumVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SpectrumGridColor {
            get {
                return ((string)(this[nameof(SpectrumGridColor)]));
            }
            set {
                this[nameof(SpectrumGridColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpectrumPeaksVFOB {
            get {
                return ((bool)(this[nameof(SpectrumPeaksVFOB)]));
            }
            set {
                this[nameof(SpectrumPeaksVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("205")]
        public int SpectrumSplitSizeVFOB {
            get {
                return ((int)(this[nameof(SpectrumSplitSizeVFOB)]));
            }
            set {
                this[nameof(SpectrumSplitSizeVFOB)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpectrumVFOBOpen {
            get {
                return ((bool)(this[nameof(SpectrumVFOBOpen)]));
            }
            set {
                this[nameof(SpectrumVFOBOpen)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SplitPassbandColor {
            get {
                return ((string)(this[nameof(SplitPassbandColor)]));
            }
            set {
                this[nameof(SplitPassbandColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpotsOnly {
            get {
                return ((bool)(this[nameof(SpotsOnly)]));
            }
            set {
                this[nameof(SpotsOnly)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StationCallsign {
            get {
                return ((string)(this[nameof(StationCallsign)]));
            }
            set {
                this[nameof(StationCallsign)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TuneIncrementDigital {
            get {
                return ((int)(this[nameof(TuneIncrementDigital)]));
            }
            set {
                this[nameof(TuneIncrementDigital)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TuneIncrementVoice {
            get {
                return ((int)(this[nameof(TuneIncrementVoice)]));
            }
            set {
                this[nameof(TuneIncrementVoice)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_DataPoints {
            get {
                return ((string)(this[nameof(UDP_DataPoints)]));
            }
            set {
                this[nameof(UDP_DataPoints)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UDP_FormStartPositionX {
            get {
                return ((int)(this[nameof(UDP_FormStartPositionX)]));
            }
            set {
                this[nameof(UDP_FormStartPositionX)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UDP_FormStartPositionY {
            get {
                return ((int)(this[nameof(UDP_FormStartPositionY)]));
            }
            set {
                this[nameof(UDP_FormStartPositionY)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_FrameRate {
            get {
                return ((string)(this[nameof(UDP_FrameRate)]));
            }
            set {
                this[nameof(UDP_FrameRate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_IPAddress {
            get {
                return ((string)(this[nameof(UDP_IPAddress)]));
            }
            set {
                this[nameof(UDP_IPAddress)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UDP_Port {
            get {
                return ((int)(this[nameof(UDP_Port)]));
            }
            set {
                this[nameof(UDP_Port)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UDP_ReferenceLevel {
            get {
                return ((int)(this[nameof(UDP_ReferenceLevel)]));
            }
            set {
                this[nameof(UDP_ReferenceLevel)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_StreamName {
            get {
                return ((string)(this[nameof(UDP_StreamName)]));
            }
            set {
                this[nameof(UDP_StreamName)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseBandMapsForSpots {
            get {
                return ((bool)(this[nameof(UseBandMapsForSpots)]));
            }
            set {
                this[nameof(UseBandMapsForSpots)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VFOAMarkerColor {
            get {
                return ((string)(this[nameof(VFOAMarkerColor)]));
            }
            set {
                this[nameof(VFOAMarkerColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VFOAPassbandColor {
            get {
                return ((string)(this[nameof(VFOAPassbandColor)]));
            }
            set {
                this[nameof(VFOAPassbandColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VFOBMarkerColor {
            get {
                return ((string)(this[nameof(VFOBMarkerColor)]));
            }
            set {
                this[nameof(VFOBMarkerColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VFOBPassbandColor {
            get {
                return ((string)(this[nameof(VFOBPassbandColor)]));
            }
            set {
                this[nameof(VFOBPassbandColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKAutospace {
            get {
                return ((bool)(this[nameof(WKAutospace)]));
            }
            set {
                this[nameof(WKAutospace)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKBaudrate {
            get {
                return ((int)(this[nameof(WKBaudrate)]));
            }
            set {
                this[nameof(WKBaudrate)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKCTSpacing {
            get {
                return ((bool)(this[nameof(WKCTSpacing)]));
            }
            set {
                this[nameof(WKCTSpacing)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKComp {
            get {
                return ((int)(this[nameof(WKComp)]));
            }
            set {
                this[nameof(WKComp)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKComport {
            get {
                return ((string)(this[nameof(WKComport)]));
            }
            set {
                this[nameof(WKComport)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKConnected {
            get {
                return ((bool)(this[nameof(WKConnected)]));
            }
            set {
                this[nameof(WKConnected)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKEnabled {
            get {
                return ((bool)(this[nameof(WKEnabled)]));
            }
            set {
                this[nameof(WKEnabled)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKFarnsworthEnable {
            get {
                return ((bool)(this[nameof(WKFarnsworthEnable)]));
            }
            set {
                this[nameof(WKFarnsworthEnable)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKFarnsworthSpeed {
            get {
                return ((int)(this[nameof(WKFarnsworthSpeed)]));
            }
            set {
                this[nameof(WKFarnsworthSpeed)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKHangtimeDits {
            get {
                return ((string)(this[nameof(WKHangtimeDits)]));
            }
            set {
                this[nameof(WKHangtimeDits)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKInstallComplete {
            get {
                return ((bool)(this[nameof(WKInstallComplete)]));
            }
            set {
                this[nameof(WKInstallComplete)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKKeyer1PTT {
            get {
                return ((string)(this[nameof(WKKeyer1PTT)]));
            }
            set {
                this[nameof(WKKeyer1PTT)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKLeadin {
            get {
                return ((int)(this[nameof(WKLeadin)]));
            }
            set {
                this[nameof(WKLeadin)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKMode {
            get {
                return ((string)(this[nameof(WKMode)]));
            }
            set {
                this[nameof(WKMode)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPPTPort1 {
            get {
                return ((bool)(this[nameof(WKPPTPort1)]));
            }
            set {
                this[nameof(WKPPTPort1)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPPTPort2 {
            get {
                return ((bool)(this[nameof(WKPPTPort2)]));
            }
            set {
                this[nameof(WKPPTPort2)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPTTEnable {
            get {
                return ((bool)(this[nameof(WKPTTEnable)]));
            }
            set {
                this[nameof(WKPTTEnable)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPaddleSidetoneEnable {
            get {
                return ((bool)(this[nameof(WKPaddleSidetoneEnable)]));
            }
            set {
                this[nameof(WKPaddleSidetoneEnable)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKRatio {
            get {
                return ((int)(this[nameof(WKRatio)]));
            }
            set {
                this[nameof(WKRatio)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSample {
            get {
                return ((int)(this[nameof(WKSample)]));
            }
            set {
                this[nameof(WKSample)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSidetoneFrequency {
            get {
                return ((int)(this[nameof(WKSidetoneFrequency)]));
            }
            set {
                this[nameof(WKSidetoneFrequency)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKSpeedEnable {
            get {
                return ((bool)(this[nameof(WKSpeedEnable)]));
            }
            set {
                this[nameof(WKSpeedEnable)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSpeedMax {
            get {
                return ((int)(this[nameof(WKSpeedMax)]));
            }
            set {
                this[nameof(WKSpeedMax)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSpeedMin {
            get {
                return ((int)(this[nameof(WKSpeedMin)]));
            }
            set {
                this[nameof(WKSpeedMin)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKSwap {
            get {
                return ((bool)(this[nameof(WKSwap)]));
            }
            set {
                this[nameof(WKSwap)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSwitchpointDelay {
            get {
                return ((int)(this[nameof(WKSwitchpointDelay)]));
            }
            set {
                this[nameof(WKSwitchpointDelay)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKTail {
            get {
                return ((int)(this[nameof(WKTail)]));
            }
            set {
                this[nameof(WKTail)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKUltimaticMode {
            get {
                return ((string)(this[nameof(WKUltimaticMode)]));
            }
            set {
                this[nameof(WKUltimaticMode)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKWeight {
            get {
                return ((int)(this[nameof(WKWeight)]));
            }
            set {
                this[nameof(WKWeight)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YaesuCWMemoryFormOpen {
            get {
                return ((bool)(this[nameof(YaesuCWMemoryFormOpen)]));
            }
            set {
                this[nameof(YaesuCWMemoryFormOpen)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuCWMemoryXPosition {
            get {
                return ((int)(this[nameof(YaesuCWMemoryXPosition)]));
            }
            set {
                this[nameof(YaesuCWMemoryXPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuCWMemoryYPosition {
            get {
                return ((int)(this[nameof(YaesuCWMemoryYPosition)]));
            }
            set {
                this[nameof(YaesuCWMemoryYPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuPEqualizerXPosition {
            get {
                return ((int)(this[nameof(YaesuPEqualizerXPosition)]));
            }
            set {
                this[nameof(YaesuPEqualizerXPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuPEqualizerYPosition {
            get {
                return ((int)(this[nameof(YaesuPEqualizerYPosition)]));
            }
            set {
                this[nameof(YaesuPEqualizerYPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("531")]
        public int YaesuRadioMenuHeight {
            get {
                return ((int)(this[nameof(YaesuRadioMenuHeight)]));
            }
            set {
                this[nameof(YaesuRadioMenuHeight)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YaesuRadioMenuOpen {
            get {
                return ((bool)(this[nameof(YaesuRadioMenuOpen)]));
            }
            set {
                this[nameof(YaesuRadioMenuOpen)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("817")]
        public int YaesuRadioMenuWidth {
            get {
                return ((int)(this[nameof(YaesuRadioMenuWidth)]));
            }
            set {
                this[nameof(YaesuRadioMenuWidth)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuRadioMenuXPosition {
            get {
                return ((int)(this[nameof(YaesuRadioMenuXPosition)]));
            }
            set {
                this[nameof(YaesuRadioMenuXPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuRadioMenuYPosition {
            get {
                return ((int)(this[nameof(YaesuRadioMenuYPosition)]));
            }
            set {
                this[nameof(YaesuRadioMenuYPosition)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string buttonOnBackColor {
            get {
                return ((string)(this[nameof(buttonOnBackColor)]));
            }
            set {
                this[nameof(buttonOnBackColor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clCustomClusterAddress {
            get {
                return ((string)(this[nameof(clCustomClusterAddress)]));
            }
            set {
                this[nameof(clCustomClusterAddress)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clCustumClusterPort {
            get {
                return ((string)(this[nameof(clCustumClusterPort)]));
            }
            set {
                this[nameof(clCustumClusterPort)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clUseCustomCluster {
            get {
                return ((bool)(this[nameof(clUseCustomCluster)]));
            }
            set {
                this[nameof(clUseCustomCluster)] = value;
            }
        }
    }
}
