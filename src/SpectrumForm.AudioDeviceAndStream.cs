/*
 * Exposes receiver settings and audio-output selection on the form. Most properties pick tunerA or
 * tunerB on each access from RSPduoProgrammedTuner, so that value must be set before reading or
 * writing them. Setters store the value and then OR an UpdateFlags bit into changeFlags. The Port*
 * setters instead OR a ConfigFlags bit into eventFlags and set eventPending. Several setters also
 * clear per-stream changed flags. SelectAudioDevice lets the user choose a DirectSound output
 * device, saves its name and reopens the output.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        /// <summary>
        /// Only a confirmed dialog with a real device name reaches the reopen. Cancelling, or a
        /// name of "None Selected", "No Device" or null, leaves audioOut and IqOutDevice untouched.
        /// </summary>
        public void SelectAudioDevice()
        {
            // The IQ output is marked enabled before the dialog opens, so it stays enabled even if
            // the user cancels or picks no device.
            ElmeLix.Properties.Settings.Default.IqOutEnable = true;
            bool result = ((Mitov.AudioLab.DSDevice)audioOut.AudioOutputDevice).ShowDeviceSelctDialog();
            if (result)
            {
                string device_name = ((Mitov.AudioLab.DSDevice)audioOut.AudioOutputDevice).DeviceName;
                // C# string equality accepts null, so the null test can come last without
                // throwing.
                if (device_name == "None Selected" || device_name == "No Device" || device_name == null)
                { MessageBox.Show("No sound card is selected"); }
                else
                {
                    try
                    {
                        // The name is saved before the close and reopen, so the setting keeps the
                        // new device even if reopening throws.
                        ElmeLix.Properties.Settings.Default.IqOutDevice = device_name;
                        audioOut.Close();
                        // Blocks the calling thread for 500 ms between closing the output and
                        // opening it again.
                        Thread.Sleep(500);
                        audioOut.Open();
                        audioOut.Enable();
                    }
                    catch (Exception)
                    {
                        // An exception from saving, closing, opening or enabling ends up here, and
                        // the output may be left closed.
                        MessageBox.Show("Something wrong with the audio out device:\nPlease try again... \n");
                    }
                }
            }
        }

        /// <summary>
        /// The setter ORs into changeFlags rather than replacing it. Setting StatusBit19 and then
        /// StatusBit18 leaves both bits set, and nothing here clears them.
        /// </summary>
        private UpdateFlags PendingChanges
        {
            get { return changeFlags; }
            set { changeFlags |= value; }
        }

        /// <summary>
        /// Accumulates ConfigFlags bits in eventFlags the same way PendingChanges does for
        /// changeFlags.
        /// </summary>
        private ConfigFlags PendingEvents
        {
            get { return eventFlags; }
            set { eventFlags |= value; }
        }

        public uint[] BufferSizes
        {
            get { return bufferSizes; }
            set { bufferSizes = value; }
        }

        public string[] DeviceNames
        {
            get { return deviceNames; }
            set { deviceNames = value; }
        }

        /// <summary>
        /// Reads and writes retryCount directly and marks no pending change.
        /// </summary>
        public int RSP_NumberOfDevices
        {
            get => retryCount;
            set => retryCount = value;
        }

        /// <summary>
        /// Reads and writes errorCount directly and marks no pending change.
        /// </summary>
        public int RSP_ChosenDeviceIdx
        {
            get => errorCount;
            set => errorCount = value;
        }

        /// <summary>
        /// Reads and writes isRunning2 directly.
        /// </summary>
        public bool running
        {
            get => isRunning2;
            set => isRunning2 = value;
        }

        /// <summary>
        /// Reads and writes controlParams. TunedFrequencyMhz reads it to decide which stream flag
        /// to clear.
        /// </summary>
        public OperatingMode RSPduo_Operating_Mode
        {
            get => controlParams;
            set => controlParams = value;
        }

        public TunerResource RSPduo_Tuner_Resource_Selected
        {
            get => tunerResourceSelected;
            set => tunerResourceSelected = value;
        }

        /// <summary>
        /// Selects the tuner that the routed properties below read and write. TunerB selects
        /// tunerB, and every other value selects tunerA.
        /// </summary>
        public TunerResource RSPduoProgrammedTuner
        {
            get => programmedTuner;
            set => programmedTuner = value;
        }

        /// <summary>
        /// Reads from or writes to the routed tuner's ConfigFrequency.
        /// </summary>
        public BandwidthKind Bandwidth2
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigFrequency;
                else
                    return tunerA.FullReceiver.ConfigFrequency;
            }
            set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullReceiver.ConfigFrequency = value;
                else
                    tunerA.FullReceiver.ConfigFrequency = value;
                // StatusBit19 is marked after either branch, so the pending bit does not record
                // which tuner changed.
                PendingChanges = UpdateFlags.StatusBit19;
            }
        }

        public Delay2 LoMode
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigDelay;
                else
                    return tunerA.FullReceiver.ConfigDelay;
            }
            set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullReceiver.ConfigDelay = value;
                else
                    tunerA.FullReceiver.ConfigDelay = value;
                PendingChanges = UpdateFlags.StatusBit18;
            }
        }

        public int TunerLnaState
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigWindow.WindowFirst;
                else
                    return tunerA.FullReceiver.ConfigWindow.WindowFirst;
            }
            set
            {
                // An int-to-char cast keeps only the low 16 bits, so -1 is stored as 65535.
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullReceiver.ConfigWindow.WindowFirst = (char)value;
                else
                    tunerA.FullReceiver.ConfigWindow.WindowFirst = (char)value;
                PendingChanges = UpdateFlags.StatusBit20;
            }
        }

        public double TunedFrequencyMhz
        {
            get
            {
                // The stored value is divided by 1e6 on read, so 7100000 reads back as 7.1.
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigThreshold.ThresholdLevel / 1.0e6;
                else
                    return tunerA.FullReceiver.ConfigThreshold.ThresholdLevel / 1.0e6;
            }
            set
            {
                // Input is in MHz but the stored value is in Hz, and the getter scales it back:
                // setting 14.2 stores 14200000 and later returns 14.2.
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullReceiver.ConfigThreshold.ThresholdLevel = value * 1.0e6;
                else
                    tunerA.FullReceiver.ConfigThreshold.ThresholdLevel = value * 1.0e6;
                PendingChanges = UpdateFlags.StatusBit17;
                // The stream flag that is cleared depends on the selected tuner resource and the
                // operating mode, not on RSPduoProgrammedTuner. Stream B's flag is cleared only
                // for TunerB in CapTransmit, and every other combination clears stream A's flag.
                if (RSPduo_Tuner_Resource_Selected == TunerResource.TunerB && RSPduo_Operating_Mode == OperatingMode.CapTransmit)
                    StreamBFrequencyChangedFlag = false;
                else
                    StreamAFrequencyChangedFlag = false;
            }
        }

        /// <summary>
        /// Gain reduction is written before decimation, and a single StatusBit15 covers both. The
        /// two private setters mark no update bit themselves.
        /// </summary>
        public void SetStreamParameters(int decimation, int gainReduction)
        {
            StreamGainReduction = gainReduction;
            StreamDecimation = decimation;
            PendingChanges = UpdateFlags.StatusBit15;
        }

        public int StreamGainReduction
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigCalibration.CalibrationUnit;
                else
                    return tunerA.FullReceiver.ConfigCalibration.CalibrationUnit;
            }
            // Writes to the routed tuner and clears that stream's Gr and GrEvent flags.
            private set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                {
                    tunerB.FullReceiver.ConfigCalibration.CalibrationUnit = (char)value;
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    tunerA.FullReceiver.ConfigCalibration.CalibrationUnit = (char)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }

        public int StreamDecimation
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullReceiver.ConfigCalibration.CalibrationOffset;
                else
                    return tunerA.FullReceiver.ConfigCalibration.CalibrationOffset;
            }
            // The ushort cast wraps values above 65535, so 70000 is stored as 4464. Both branches
            // clear the same Gr flags that the gain-reduction setter clears.
            private set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                {
                    tunerB.FullReceiver.ConfigCalibration.CalibrationOffset = (ushort)value;
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    tunerA.FullReceiver.ConfigCalibration.CalibrationOffset = (ushort)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }

        /// <summary>
        /// Always returns 1.
        /// </summary>
        public int ChannelCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Routed to FullPulse.PulseHigh, with a char cast and StatusBit30.
        /// </summary>
        public int TertiaryGainReduction
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullPulse.PulseHigh;
                else
                    return tunerA.FullPulse.PulseHigh;
            }
            set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullPulse.PulseHigh = (char)value;
                else
                    tunerA.FullPulse.PulseHigh = (char)value;
                PendingChanges = UpdateFlags.StatusBit30;
            }
        }

        /// <summary>
        /// Routed to FullPulse.PulseLast, with a char cast and StatusBit31.
        /// </summary>
        public int TunerAgcSetting
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return tunerB.FullPulse.PulseLast;
                else
                    return tunerA.FullPulse.PulseLast;
            }
            set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullPulse.PulseLast = (char)value;
                else
                    tunerA.FullPulse.PulseLast = (char)value;
                PendingChanges = UpdateFlags.StatusBit31;
            }
        }

        /// <summary>
        /// Converts between int and the AntennaPort2 stored in Gain.GainLevel. Any int is accepted,
        /// because the shown code has no range check.
        /// </summary>
        public int SourceCount
        {
            get
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    return (int)tunerB.FullChannel.Gain.GainLevel;
                else
                    return (int)tunerA.FullChannel.Gain.GainLevel;
            }
            set
            {
                if (RSPduoProgrammedTuner == TunerResource.TunerB)
                    tunerB.FullChannel.Gain.GainLevel = (AntennaPort2)value;
                else
                    tunerA.FullChannel.Gain.GainLevel = (AntennaPort2)value;
                PendingChanges = UpdateFlags.StatusBit24;
            }
        }

        /// <summary>
        /// Not routed by tuner, since it lives in bandSettings. Only stream A's sample-rate flag is
        /// cleared.
        /// </summary>
        public double SampleRate
        {
            get { return bandSettings.StateSample.SampleValue; }
            set
            {
                bandSettings.StateSample.SampleValue = value;
                PendingChanges = UpdateFlags.StatusBit0;
                StreamASRChangedFlag = false;
            }
        }

        /// <summary>
        /// Always uses tunerA. The double is truncated to ushort and then stored as char, so 100.7
        /// becomes 100 and 70000.0 wraps to 4464.
        /// </summary>
        public double ChannelRfFrequency
        {
            get { return tunerA.FullChannel.Antenna.TriadSecond; }
            set
            {
                tunerA.FullChannel.Antenna.TriadSecond = (char)(ushort)value;
                PendingChanges = UpdateFlags.StatusBit23;
            }
        }

        /// <summary>
        /// Shares StatusBit23 with ChannelRfFrequency, so a change to either one marks the same
        /// pending update.
        /// </summary>
        public double ChannelIfFrequency
        {
            get { return tunerA.FullChannel.Antenna.TriadFirst; }
            set
            {
                tunerA.FullChannel.Antenna.TriadFirst = (char)(ushort)value;
                PendingChanges = UpdateFlags.StatusBit23;
            }
        }

        /// <summary>
        /// Stored in bandSettings, so it is not routed by tuner.
        /// </summary>
        public int ChannelLnaState
        {
            get { return bandSettings.StateLetters.LetterHigh; }
            set
            {
                bandSettings.StateLetters.LetterHigh = (char)value;
                PendingChanges = UpdateFlags.StatusBit5;
            }
        }

        /// <summary>
        /// Stored in bandSettings.StateLetters.LetterLast and marks StatusBit6.
        /// </summary>
        public int ChannelAgcMode
        {
            get { return bandSettings.StateLetters.LetterLast; }
            set
            {
                bandSettings.StateLetters.LetterLast = (char)value;
                PendingChanges = UpdateFlags.StatusBit6;
            }
        }

        /// <summary>
        /// Always writes tunerA's marker label.
        /// </summary>
        public int ChannelMixerGain
        {
            get { return tunerA.FullMarker.MarkerLabel; }
            set
            {
                tunerA.FullMarker.MarkerLabel = (char)value;
                PendingChanges = UpdateFlags.StatusBit4;
            }
        }

        /// <summary>
        /// Always uses tunerA's PolarityHigh.
        /// </summary>
        public int DeviceLnaState
        {
            get { return tunerA.FullPolarity.PolarityHigh; }
            set
            {
                tunerA.FullPolarity.PolarityHigh = (char)value;
                PendingChanges = UpdateFlags.StatusBit10;
            }
        }

        /// <summary>
        /// Converts between int and LnaGainMode, always on tunerA.
        /// </summary>
        public int AntennaMode
        {
            get { return (int)tunerA.FullPolarity.PolarityValue; }
            set
            {
                tunerA.FullPolarity.PolarityValue = (LnaGainMode)value;
                PendingChanges = UpdateFlags.StatusBit8;
            }
        }

        /// <summary>
        /// Converts between int and AgcMode2, always on tunerA.
        /// </summary>
        public int AntennaPort
        {
            get { return (int)tunerA.FullPolarity.PolarityStream; }
            set
            {
                tunerA.FullPolarity.PolarityStream = (AgcMode2)value;
                PendingChanges = UpdateFlags.StatusBit9;
            }
        }

        /// <summary>
        /// Always uses tunerA's PolarityLow.
        /// </summary>
        public int DeviceDecimation
        {
            get { return tunerA.FullPolarity.PolarityLow; }
            set
            {
                tunerA.FullPolarity.PolarityLow = (char)value;
                PendingChanges = UpdateFlags.StatusBit7;
            }
        }

        /// <summary>
        /// Converts between int and the Coupling held in PinMode. It raises ConfigBit2 and sets
        /// eventPending even when the value is unchanged.
        /// </summary>
        public int PortBandwidth
        {
            get { return (int)bandSettings.StatePin.PinMode; }
            set
            {
                bandSettings.StatePin.PinMode = (Coupling)value;
                PendingEvents = ConfigFlags.ConfigBit2;
                eventPending = true;
            }
        }

        /// <summary>
        /// Char cast into PinHigh, with ConfigBit3 and eventPending.
        /// </summary>
        public int PortDecimation
        {
            get { return bandSettings.StatePin.PinHigh; }
            set
            {
                bandSettings.StatePin.PinHigh = (char)value;
                PendingEvents = ConfigFlags.ConfigBit3;
                eventPending = true;
            }
        }

        /// <summary>
        /// Char cast into PinLast, with ConfigBit4 and eventPending.
        /// </summary>
        public int PortMixerGain
        {
            get { return bandSettings.StatePin.PinLast; }
            set
            {
                bandSettings.StatePin.PinLast = (char)value;
                PendingEvents = ConfigFlags.ConfigBit4;
                eventPending = true;
            }
        }

        /// <summary>
        /// Char cast into PinLow, with ConfigBit1 and eventPending.
        /// </summary>
        public int PortSampleRateIndex
        {
            get { return bandSettings.StatePin.PinLow; }
            set
            {
                bandSettings.StatePin.PinLow = (char)value;
                PendingEvents = ConfigFlags.ConfigBit1;
                eventPending = true;
            }
        }
    }
}
