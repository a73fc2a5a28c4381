/*
 * Opens, streams, updates and releases the device chosen by RSP_ChosenDeviceIdx through the API
 * wrapper methods, handling each failed call by showing or tracing its result code. OpenDevice
 * must run first: it locks the API, fixes the tuner and mode for the hardware version, selects the
 * device, unlocks, then fetches the native parameter pointers and copies the blocks into managed
 * fields through ReadDeviceParams. StartStream and ApplyParameterUpdate write those managed copies
 * back to the same native pointers. ApplyParameterUpdate then blocks, polling flags, until the
 * changed gain or frequency is reported. StopStream and ReleaseDevice hand the device back under
 * the API lock.
 */
using Mitov;
using System;


using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {



        /// <summary>
        /// Returns true once the device is selected and its parameter blocks are read. On failure
        /// it returns false after a message; only a failed select or debug call also calls
        /// CloseApi.
        /// </summary>
        public bool OpenDevice()
        {
            ApiResult f;
            if ((f = LockDeviceApi()) != 0)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(157046) + f);
                return false;
            }

            // The index is used unchecked, so it must already point into devices.
            chosenDevice = devices[RSP_ChosenDeviceIdx];
            // Hardware version 1 always gets tuner A for both the selected resource and the tuner
            // that updates are sent to.
            if (chosenDevice.HardwareVersion == 1)
            {
                RSPduo_Tuner_Resource_Selected = ScopeForm.TunerSelection.TunerA;
                RSPduoProgrammedTuner = ScopeForm.TunerSelection.TunerA;
            }

            // The condition holds exactly for hardware versions 255, 6, 2, 4 and 7, which also get
            // tuner A.
            if (!(chosenDevice.HardwareVersion != 255
                && chosenDevice.HardwareVersion != 6
                && chosenDevice.HardwareVersion != 2
                && chosenDevice.HardwareVersion != 4)
                || chosenDevice.HardwareVersion == 7)
            {
                RSPduo_Tuner_Resource_Selected = ScopeForm.TunerSelection.TunerA;
                RSPduoProgrammedTuner = ScopeForm.TunerSelection.TunerA;
            }

            // Version 3 forces Master mode with a 3072000.0 rate before the device's reported mode
            // is checked.
            if (chosenDevice.HardwareVersion == 3)
            {
                RSPduo_Operating_Mode = ScopeForm.OperatingMode2.Master;
                Frequency = 3072000.0;
                RSPduo_Tuner_Resource_Selected = ScopeForm.TunerSelection.TunerA;
                // Only a device whose RspDuoMode has every MasterMode bit set takes this branch;
                // the branch matching RSPduo_Operating_Mode copies mode, tuner and rate onto
                // chosenDevice before it is selected. With the Master value set just above, the
                // rate becomes 3072000.0.
                if ((chosenDevice.RspDuoMode & ScopeForm.OperatingMode2.MasterMode) == ScopeForm.OperatingMode2.MasterMode)
                {
                    if (RSPduo_Operating_Mode == ScopeForm.OperatingMode2.MasterMode)
                    {
                        chosenDevice.RspDuoMode = ScopeForm.OperatingMode2.MasterMode;
                        chosenDevice.Tuner = RSPduo_Tuner_Resource_Selected;
                        chosenDevice.SampleFrequency = 6000000.0;
                    }
                    if (RSPduo_Operating_Mode == ScopeForm.OperatingMode2.DualTuner)
                    {
                        chosenDevice.RspDuoMode = ScopeForm.OperatingMode2.DualTuner;
                        chosenDevice.Tuner = RSPduo_Tuner_Resource_Selected;
                        chosenDevice.SampleFrequency = 6000000.0;
                    }
                    if (RSPduo_Operating_Mode == ScopeForm.OperatingMode2.Master)
                    {
                        chosenDevice.RspDuoMode = ScopeForm.OperatingMode2.Master;
                        chosenDevice.Tuner = RSPduo_Tuner_Resource_Selected;
                        chosenDevice.SampleFrequency = Frequency;
                    }
                }
                else
                {
                    // Otherwise the device is marked unset and its own tuner and sample rate are
                    // copied back into the form's fields.
                    chosenDevice.RspDuoMode = ScopeForm.OperatingMode2.UnsetMode;
                    RSPduo_Tuner_Resource_Selected = chosenDevice.Tuner;
                    Frequency = chosenDevice.SampleFrequency;
                }
            }

            // On a failed select the lock taken above is dropped and the API closed before
            // returning.
            if ((f = SdrplayApiSelectDevice(ref chosenDevice)) != 0)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(157109) + f);
                SdrplayApiUnlockDeviceApi();
                CloseApi();
                return false;
            }

            // Select succeeded, so the lock is released here; a failure in the unlock returns
            // false without closing the API.
            if ((f = SdrplayApiUnlockDeviceApi()) != 0)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(157046) + f);
                return false;
            }

            // The tuner-block pointer matching the selected resource is cleared, as
            // ReadDeviceParams and the write-backs also do. TunerA or DualTuner maps to
            // TunerBSettings, and SingleTuner or DualTuner maps to TunerASettings.
            controlPointers.controlBlockA = IntPtr.Zero;
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.TunerA || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                controlPointers.TunerBSettings = IntPtr.Zero;
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.SingleTuner || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                controlPointers.TunerASettings = IntPtr.Zero;

            if ((f = SdrplayApiGetDeviceParams(chosenDevice.DeviceHandle, out deviceParamsPointer)) != 0)
            {
                MessageBox.Show(f.ToString());
                return false;
            }

            // The struct read from the returned pointer replaces every pointer in controlPointers,
            // including those cleared just above.
            controlPointers = (ScopeForm.DeviceHandles)Marshal.PtrToStructure(deviceParamsPointer, typeof(ScopeForm.DeviceHandles));
            ReadDeviceParams();
            // The message and CloseApi run only when the debug call returns Success2.
            if ((f = DebugEnable(chosenDevice.DeviceHandle, 1u)) != 0 && f == ApiResult.Success2)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(157172));
                CloseApi();
                return false;
            }

            return true;


        }
        /// <summary>
        /// Copies the native common block, plus the tuner blocks chosen by the same resource
        /// mapping as OpenDevice, into commonParams, tunerBParams and tunerAParams. Those pointers
        /// must be valid, so this runs only after OpenDevice has fetched them. Always returns true.
        /// </summary>
        public bool ReadDeviceParams()
        {
            commonParams = (ChannelParams)Marshal.PtrToStructure(controlPointers.controlBlockA, typeof(ChannelParams));
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.TunerA || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                tunerBParams = (ControlBlockB)Marshal.PtrToStructure(controlPointers.TunerBSettings, typeof(ControlBlockB));
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.SingleTuner || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                tunerAParams = (ControlBlockB)Marshal.PtrToStructure(controlPointers.TunerASettings, typeof(ControlBlockB));

            return true;
        }
        /// <summary>
        /// Builds the callback set, pushes the managed parameter copies to native memory and
        /// initialises streaming. Stream B's callback is set only in DualTuner operating mode. The
        /// delegates stay referenced through the ApiCallbacks and handler fields for as long as the
        /// form keeps them.
        /// </summary>
        public unsafe bool StartStream()
        {

            StreamCallbackHandler = new PointerHolder(AppendStreamASamples);
            if (RSPduo_Operating_Mode == ScopeForm.OperatingMode2.DualTuner)
                ChannelStreamCallback = new PointerHolder(MonitorStreamB);
            EventCallbackHandler = new CallbackHandle(HandleStreamEvent);
            ApiCallbacks = default;
            ApiCallbacks.StreamACallback = new PointerHolder(AppendStreamASamples);
            if (RSPduo_Operating_Mode == ScopeForm.OperatingMode2.DualTuner)
                ApiCallbacks.StreamBCallback = new PointerHolder(MonitorStreamB);
            ApiCallbacks.EventCallback = new CallbackHandle(HandleStreamEvent);
            // Parameters edited since ReadDeviceParams must be written back before the init call
            // so the device starts with them.
            Marshal.StructureToPtr(commonParams, controlPointers.controlBlockA, fDeleteOld: true);

            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.TunerA || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                Marshal.StructureToPtr(tunerBParams, controlPointers.TunerBSettings, fDeleteOld: true);
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.SingleTuner || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                Marshal.StructureToPtr(tunerAParams, controlPointers.TunerASettings, fDeleteOld: true);


            ApiResult f;
            if ((f = SdrplayApiInit(chosenDevice.DeviceHandle, ref ApiCallbacks, null)) != 0)
            {
                // A timeout gets its own message; any other nonzero result shows the generic one
                // with the code.
                if (f == ApiResult.Timeout)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(157217));
                    return false;
                }

                MessageBox.Show(EmbeddedStrings.ReadString(157304) + f);
                return false;
            }

            // After a successful init, the pending-update state is reset and every change flag
            // polled by ApplyParameterUpdate is cleared.
            running = true;
            updateReason = ScopeForm.UpdateReason.Enabled;
            updateFlags = ScopeForm.ChangeType.Normal2;
            isDeviceLocked = false;
            StreamAGrChangedFlag = false;
            StreamAGrEventChangedFlag = false;
            StreamAFrequencyChangedFlag = false;
            StreamASRChangedFlag = false;
            StreamBGrChangedFlag = false;
            StreamBGrEventChangedFlag = false;
            StreamBFrequencyChangedFlag = false;
            StreamBSRChangedFlag = false;
            return true;

        }
        /// <summary>
        /// Writes the managed parameters to native memory, sends an update, then waits for the
        /// change to be acknowledged. Returns false if a wait runs out; in that case updateReason,
        /// updateFlags and isDeviceLocked are left as they were.
        /// </summary>
        public bool ApplyParameterUpdate()
        {
            Marshal.StructureToPtr(commonParams, controlPointers.controlBlockA, fDeleteOld: true);
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.TunerA || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                Marshal.StructureToPtr(tunerBParams, controlPointers.TunerBSettings, fDeleteOld: true);
            if (RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.SingleTuner || RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.DualTuner)
                Marshal.StructureToPtr(tunerAParams, controlPointers.TunerASettings, fDeleteOld: true);


            SuspendStreamAProcessing = 0.0;
            SuspendStreamBProcessing = 0;

            ApiResult f;
            int num = 0;
            int num2 = 0;
            // When not locked, PendingChanges is sent as the reason; when locked,
            // StreamPendingChanges is sent instead. A failed update is traced or ignored, not
            // returned, and the waits below still run.
            if (!isDeviceLocked)
            {
                if ((f = SdrplayApiUpdate(chosenDevice.DeviceHandle, RSPduoProgrammedTuner, PendingChanges, ScopeForm.ChangeType.Normal2)) != 0)
                {
                    System.Diagnostics.Trace.WriteLine(EmbeddedStrings.ReadString(157363) + f);
                }
            }
            else
            {
                if ((f = SdrplayApiUpdate(chosenDevice.DeviceHandle, RSPduoProgrammedTuner, ScopeForm.UpdateReason.Enabled, StreamPendingChanges)) != 0)
                {
                }
            }
            // The gain wait uses flags chosen by mode and programmed tuner. Dual-tuner mode with
            // SingleTuner waits only on stream B's flags, dual-tuner mode with DualTuner waits on
            // both streams, and every other case waits on stream A.
            if ((PendingChanges & ScopeForm.UpdateReason.Gains) == ScopeForm.UpdateReason.Gains)
            {
                if (chosenDevice.RspDuoMode == ScopeForm.OperatingMode2.DualTuner && RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner)
                {
                    // Each pass sleeps at least 1 ms and gives up after 1500 passes, so a missing
                    // acknowledgement costs about 1.5 s or more. These flags are cleared only in
                    // StartStream, so after the first change they may already be set here.
                    while ((!StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && num < 1500)
                    {
                        Thread.Sleep(1);
                        num++;
                    }
                }
                else if (chosenDevice.RspDuoMode == ScopeForm.OperatingMode2.DualTuner && RSPduoProgrammedTuner == ScopeForm.TunerSelection.DualTuner)
                {
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag || !StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && num < 1500)
                    {
                        Thread.Sleep(1);
                        num++;
                    }
                }
                else
                {
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag) && num < 1500)
                    {
                        Thread.Sleep(1);
                        num++;
                    }
                }

                if (num >= 1500)
                {
                    return false;
                }
            }

            // The frequency wait follows the same stream selection but has its own counter, num2,
            // so it gets a full 1500 passes even after a long gain wait.
            if ((PendingChanges & ScopeForm.UpdateReason.Frequency) == ScopeForm.UpdateReason.Frequency)
            {
                if (chosenDevice.RspDuoMode == ScopeForm.OperatingMode2.DualTuner && RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner)
                {
                    while (!StreamBFrequencyChangedFlag && num2 < 1500)
                    {
                        Thread.Sleep(1);
                        num2++;
                    }
                }
                else if (chosenDevice.RspDuoMode == ScopeForm.OperatingMode2.DualTuner && RSPduoProgrammedTuner == ScopeForm.TunerSelection.DualTuner)
                {
                    while ((!StreamAFrequencyChangedFlag || !StreamBFrequencyChangedFlag) && num2 < 1500)
                    {
                        Thread.Sleep(1);
                        num2++;
                    }
                }
                else
                {
                    while (!StreamAFrequencyChangedFlag && num2 < 1500)
                    {
                        Thread.Sleep(1);
                        num2++;
                    }
                }

                if (num2 >= 1500)
                {
                    return false;
                }
            }

            // Clears the processing-suspend values again and returns the update state to its idle
            // values.
            SuspendStreamAProcessing = 0.0;
            SuspendStreamBProcessing = 0;

            updateReason = ScopeForm.UpdateReason.Enabled;
            updateFlags = ScopeForm.ChangeType.Normal2;
            isDeviceLocked = false;
            return true;

        }
        /// <summary>
        /// The running flag is cleared before uninit is attempted. If uninit fails the device is
        /// not released: a NotOpened result shows its own message, then the generic one with the
        /// code.
        /// </summary>
        public bool StopStream()
        {
            running = false;
            ApiResult f;
            if ((f = SdrplayApiUninit(chosenDevice.DeviceHandle)) != 0)
            {
                if (f == ApiResult.NotOpened)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(157416));
                }

                MessageBox.Show(EmbeddedStrings.ReadString(157479) + f);
                return false;
            }

            // Release happens under the API lock, and the lock's result is not checked.
            LockDeviceApi();
            SdrplayApiReleaseDevice(ref chosenDevice);
            SdrplayApiUnlockDeviceApi();
            return true;

        }

        /// <summary>
        /// Releases the device under the API lock and closes the API, without calling uninit.
        /// Always returns true.
        /// </summary>
        public bool ReleaseDevice()
        {

            LockDeviceApi();
            SdrplayApiReleaseDevice(ref chosenDevice);
            SdrplayApiUnlockDeviceApi();
            CloseApi();
            return true;
        }
    }
}
