/*
 * Exposes the receiver's tuning and gain settings as form properties over three parameter blocks
 * held here: a common channel block and two tuner blocks. Only Bandwidth uses the first tuner
 * block, and only when a single tuner is programmed. Most setters write one block field and then
 * queue a reason on PendingChanges, or queue on StreamPendingChanges and set isDeviceLocked, for
 * code elsewhere to apply. SetTunerMode combines several settings and forces ApplyParameterUpdate.
 * InitializeApi, DiscoverDevices and ReleaseApi open the native API, list attached devices into
 * the form's name and version tables, and close it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl {
    public partial class ScopeForm : Form {
        /// <summary>
        /// Sixteen entries, the same maximum that DiscoverDevices passes to GetDevices; entries
        /// past the reported count keep whatever they held before.
        /// </summary>
        private DeviceInfo[] devices = new DeviceInfo[16];
        private ChannelParams commonParams;
        private ControlBlockB tunerBParams, tunerAParams;



        /// <summary>
        /// Uses the first tuner block only when SingleTuner is programmed and the second block
        /// otherwise, so a read can differ from the last write if the selection changes in between.
        /// </summary>
        public int Bandwidth {
            get {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner)
                    return (int)tunerAParams.TunerParams.BwType.Value;
                else
                    return (int)tunerBParams.TunerParams.BwType.Value;
            }
            set {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner)
                    tunerAParams.TunerParams.BwType.Value = (BandwidthSetting)value;
                else tunerBParams.TunerParams.BwType.Value = (BandwidthSetting)value;
                // The reason is added to those already pending (see PendingChanges).
                PendingChanges = UpdateReason.BwType;
            }
        }

        /// <summary>
        /// Reads and writes the common block's sample rate in hertz, so SetTunerMode's 6e6 and 2e6
        /// are stored there.
        /// </summary>
        public double Frequency {
            get {
                return commonParams.SampleRate.Hz;
            }

            set {

                commonParams.SampleRate.Hz = value;
                PendingChanges = UpdateReason.SampleRate;
                StreamASRChangedFlag = false;
            }
        }

        public double GainReduction {
            get {
                return tunerBParams.TunerParams.Gain.ReductionDb;
            }

            set {
                // The double is truncated toward zero into an unsigned 16-bit value before it is
                // stored as a char, so 40.7 is stored as 40 and the getter then returns 40.
                tunerBParams.TunerParams.Gain.ReductionDb = (char)(ushort)value;
                PendingChanges = UpdateReason.TunerGr;
            }
        }

        public double LnaState {
            get {
                return tunerBParams.TunerParams.Gain.Value;
            }

            set {
                // Shares the TunerGr reason with GainReduction, so writing either property queues
                // the same kind of update.
                tunerBParams.TunerParams.Gain.Value = (char)(ushort)value;
                PendingChanges = UpdateReason.TunerGr;
            }
        }
        public int AgcSetPoint {
            get {
                return commonParams.Agc.SetPoint;
            }

            set {
                // The int is narrowed to char with no range check; unless checked arithmetic is
                // enabled, only the low 16 bits are kept, so 65536 becomes 0 and -1 becomes 65535.
                commonParams.Agc.SetPoint = (char)value;
                PendingChanges = UpdateReason.AgcSetPoint;
            }
        }

        public int AgcEnable {
            get {
                return commonParams.Agc.Enable;
            }

            set {
                commonParams.Agc.Enable = (char)value;
                PendingChanges = UpdateReason.AgcEnable;
            }
        }

        public int IfGain {
            get {
                return tunerBParams.IfParams.Level;
            }

            set {
                tunerBParams.IfParams.Level = (char)value;
                PendingChanges = UpdateReason.IfGain;
            }
        }

        public int IfBandwidth {
            get {
                return tunerBParams.IfControl.SetPoint;
            }

            set {
                tunerBParams.IfControl.SetPoint = (char)value;
                PendingChanges = UpdateReason.IfBandwidth;
            }
        }

        public int AgcMode {
            get {
                return (int)tunerBParams.IfControl.AgcType;
            }

            set {
                tunerBParams.IfControl.AgcType = (AgcSetting)value;
                PendingChanges = UpdateReason.AgcMode;
            }
        }

        public int IfMode {
            get {
                return (int)tunerBParams.IfControl.Mode;
            }

            set {
                tunerBParams.IfControl.Mode = (IfSetting)value;
                PendingChanges = UpdateReason.IfType;
            }
        }

        public int IfGainReduction {
            get {
                return tunerBParams.IfControl.Level;
            }

            set {
                tunerBParams.IfControl.Level = (char)value;
                PendingChanges = UpdateReason.IfGainReduction;
            }
        }

        public int LoMode {
            get {
                return (int)commonParams.Lo.Mode;
            }

            // The LO properties queue on StreamPendingChanges and set isDeviceLocked instead of
            // using PendingChanges; SetTunerMode clears and restores this same flag around
            // ApplyParameterUpdate.
            set {
                commonParams.Lo.Mode = (LoSetting)value;
                StreamPendingChanges = ChangeType.LoMode;
                isDeviceLocked = true;
            }
        }

        public int LoGain {
            get {
                return commonParams.Lo.SetPoint;
            }

            set {
                commonParams.Lo.SetPoint = (char)value;
                StreamPendingChanges = ChangeType.LoGain;
                isDeviceLocked = true;
            }
        }

        public int LoState {
            get {
                return commonParams.Lo.Enable;
            }

            set {
                commonParams.Lo.Enable = (char)value;
                StreamPendingChanges = ChangeType.LoState;
                isDeviceLocked = true;
            }
        }

        public int LoSetPoint {
            get {
                return commonParams.Lo.Level;
            }

            set {
                commonParams.Lo.Level = (char)value;
                StreamPendingChanges = ChangeType.LoSetPoint;
                isDeviceLocked = true;
            }
        }

        /// <summary>
        /// Enabling sets a 6e6 rate and the HighZ antenna, applies them, and only then queues port
        /// 1. Disabling queues port 0 first and then applies a 2e6 rate with the Standard antenna,
        /// so the port change is already pending when ApplyParameterUpdate runs. Both paths select
        /// Single mode.
        /// </summary>
        public bool SetTunerMode(bool enable) {
            if (enable) {
                Frequency = 6e6;
                ActiveTunerAntenna = DataFormat.HighZ;

                ActiveTunerGainReduction = OperatingMode.Single;

                // isDeviceLocked is cleared around ApplyParameterUpdate and set again afterwards,
                // so the queued changes set beforehand are handled in that call.
                isDeviceLocked = false;
                ApplyParameterUpdate();

                // The port is selected only after ApplyParameterUpdate has applied the sample rate
                // and mode, and it is queued as a stream change for a later pass.
                commonParams.Lo.Port =
                    '\x0001';
                StreamPendingChanges =
                   ChangeType.PortSelect;
                isDeviceLocked = true;
                // Always returns true; the result of ApplyParameterUpdate is not passed on.
                return true;
            }
            else {
                commonParams.Lo.Port =
                    '\0';
                StreamPendingChanges =
                   ChangeType.PortSelect;

                Frequency = 2e6;
                ActiveTunerAntenna = DataFormat.Standard;

                ActiveTunerGainReduction = OperatingMode.Single;

                // Same unlock, apply and relock sequence as the enable branch; the update's result
                // is likewise not returned.
                isDeviceLocked = false;
                ApplyParameterUpdate();
                isDeviceLocked = true;
                return true;
            }
        }

        /// <summary>
        /// Writes go through the stream queue and set isDeviceLocked, like the LO properties.
        /// </summary>
        public ControlSetting2 ControlSetting {
            get {
                return tunerBParams.Control.Setting;
            }

            set {
                tunerBParams.Control.Setting = value;
                StreamPendingChanges = ChangeType.ControlSetting;
                isDeviceLocked = true;
            }
        }

        /// <summary>
        /// Returns -1 as a not-applicable value while the single or dual tuner selection is
        /// programmed, and the setter ignores writes in those selections without queuing anything.
        /// </summary>
        public int TunerAgcPeriod {
            get {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner
                    || RSPduoProgrammedTuner == TunerSelection.DualTuner)
                    return -1;
                else
                    return (int)tunerBParams.TunerAgc.Period;
            }

            set {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner
                    || RSPduoProgrammedTuner == TunerSelection.DualTuner) {
                }
                else {
                    // The int is cast straight to SampleRateSetting with no check that it names a
                    // defined member.
                    tunerBParams.TunerAgc.Period =
                    (SampleRateSetting)value;

                    PendingChanges = UpdateReason.AgcPeriod;
                }
            }
        }

        /// <summary>
        /// Follows the same selection rule as TunerAgcPeriod: -1 on read and writes ignored for the
        /// single and dual tuner selections.
        /// </summary>
        public int TunerAgcSetPoint {
            get {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner
                    || RSPduoProgrammedTuner == TunerSelection.DualTuner)
                    return -1;
                else
                    return tunerBParams.TunerAgc.SetPointDbfs;
            }

            set {
                if (RSPduoProgrammedTuner == TunerSelection.SingleTuner
                    || RSPduoProgrammedTuner == TunerSelection.DualTuner) {
                }
                else {
                    tunerBParams.TunerAgc.SetPointDbfs = (char)value;
                    PendingChanges = UpdateReason.TunerAgcSetPoint;
                }
            }
        }

        public int TunerLnaGain {
            get {
                return tunerBParams.TunerAgc.Level;
            }

            set {
                tunerBParams.TunerAgc.Level = (char)value;
                PendingChanges = UpdateReason.LnaGain;
            }
        }


        /// <summary>
        /// Returns false when the API fails to open, or when DebugEnable returns Success2, in which
        /// case the API is closed first. Any other DebugEnable result leaves the API open and
        /// returns true.
        /// </summary>
        public bool InitializeApi() {
            ApiResult result;
            if ((result = SdrplayApiOpen()) != ApiResult.Success)
                return false;
            else {
                if ((result = DebugEnable(IntPtr.Zero, 0)) != ApiResult.Success) {
                    if (result == ApiResult.Success2) {
                        CloseApi();
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Reports success without inspecting what CloseApi did.
        /// </summary>
        public bool ReleaseApi() {
            CloseApi();
            return true;
        }

        /// <summary>
        /// Holds the device API lock while GetDevices fills the devices array and the count, and
        /// releases it on both the failure and the success path.
        /// </summary>
        public unsafe bool DiscoverDevices() {
            ApiResult result;

            uint deviceCount = 0;
            LockDeviceApi();
            // On failure the numeric result is appended to the message text, and the lock is
            // released before returning false.
            if ((result = GetDevices(devices, &deviceCount, 16)) != ApiResult.Success) {
                MessageBox.Show(EmbeddedStrings.ReadString(156948) + result);
                SdrplayApiUnlockDeviceApi();
                return false;
            }

            RSP_NumberOfDevices = (int)deviceCount;

            // Each reported entry's hardware version and serial go into SpectrumData2 and
            // DeviceNames at the same index, so the two tables stay aligned.
            for (int i = 0; i < RSP_NumberOfDevices; i++) {
                SpectrumData2[i] = devices[i].HardwareVersion;
                DeviceNames[i] = new string(devices[i].SerialNumber);
                // The serial comes from a fixed-size character buffer, so trailing NUL padding is
                // removed before ordinary whitespace is trimmed.
                DeviceNames[i] = DeviceNames[i].TrimEnd('\0').Trim();
            }

            // An unlock failure is only shown in a message box; the method still returns true
            // because the device list has already been copied.
            if ((result = SdrplayApiUnlockDeviceApi()) != ApiResult.Success) {
                MessageBox.Show(EmbeddedStrings.ReadString(156991) + result);
            }
            return true;
        }
    }
}
