using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The types that ScopeForm passes to and gets from sdrplay_api (see its DllImports). Enum
    /// values are the library's; the parameter blocks hold what this form reads and writes of the
    /// device's parameters.
    /// </summary>
    public partial class ScopeForm : Form
    {
        public enum ApiResult
        {
            Success = 0,
            Success2 = 14,
            Timeout = 15,
            NotOpened = 16
        }

        /// <summary>
        /// TunerA is the library's tuner A (rxChannelA, read into tunerBParams), SingleTuner its
        /// tuner B (rxChannelB, read into tunerAParams), DualTuner both.
        /// </summary>
        public enum TunerSelection
        {
            TunerA = 1,
            SingleTuner = 2,
            DualTuner = 3
        }

        /// <summary>The library's RSPduo modes; MasterMode is the master bit of the modes a device offers.</summary>
        [Flags]
        public enum OperatingMode2
        {
            UnsetMode = 1,
            DualTuner = 2,
            Master = 4,
            MasterMode = 4
        }

        /// <summary>The library's reasons for an update: which parameters to apply.</summary>
        [Flags]
        public enum UpdateReason : uint
        {
            Enabled = 0,
            SampleRate = 0x1,
            Antenna = 0x200,
            RfFilter = 0x400,
            Gains = 0x8000,
            TunerGr = Gains,
            GainReduction = Gains,
            LnaGain = Gains,
            Frequency = 0x20000,
            Bandwidth = 0x40000,
            BwType = Bandwidth,
            IfMode = 0x80000,
            IfType = IfMode,
            IfGain = 0x100000,
            IfBandwidth = 0x400000,
            IfGainReduction = 0x800000,
            AgcEnable = 0x1000000,
            AgcMode = AgcEnable,
            AgcPeriod = AgcEnable,
            AgcSetPoint = AgcEnable,
            TunerAgcSetPoint = AgcEnable
        }

        /// <summary>The library's extended reasons for an update.</summary>
        [Flags]
        public enum ChangeType : uint
        {
            Normal2 = 0,
            LoState = 0x1,
            LoGain = 0x2,
            PortSelect = 0x4,
            LoSetPoint = 0x8,
            LoMode = 0x10,
            ControlSetting = 0x20
        }

        public enum OperatingMode
        {
            Single,
            LowIf,
            ZeroIf
        }

        public enum DataFormat
        {
            Standard,
            HighZ,
            Wide
        }

        public enum SampleRateSetting
        {
        }

        public enum BandwidthSetting
        {
        }

        public enum StreamEventKind
        {
        }

        public enum ControlSetting2
        {
        }

        public enum AgcSetting
        {
        }

        public enum IfSetting
        {
        }

        public enum LoSetting
        {
        }

        /// <summary>A device the library reports.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] SerialNumber;
            public byte HardwareVersion;
            public TunerSelection Tuner;
            public OperatingMode2 RspDuoMode;
            public double SampleFrequency;
            public IntPtr DeviceHandle;
        }

        /// <summary>The device's parameter blocks: the common one and one a tuner.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceHandles
        {
            public IntPtr controlBlockA;
            public IntPtr TunerBSettings;
            public IntPtr TunerASettings;
        }

        /// <summary>The device's common parameters.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ChannelParams
        {
            public SampleRateBlock SampleRate;
            public AgcBlock Agc;
            public LoBlock Lo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SampleRateBlock
        {
            public double Hz;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct AgcBlock
        {
            public char Enable;
            public char SetPoint;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct LoBlock
        {
            public char Enable;
            public char Level;
            public LoSetting Mode;
            public char Port;
            public char SetPoint;
        }

        /// <summary>A tuner's parameters.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ControlBlockB
        {
            public TunerBlock TunerParams;
            public FilterBlock FilterParams;
            public ControlBlock Control;
            public IfControlBlock IfControl;
            public IfParamsBlock IfParams;
            public TunerAgcBlock TunerAgc;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TunerBlock
        {
            public BandwidthBlock BwType;
            public BwSettingBlock BwSetting;
            public IfTypeBlock IfType;
            public GainBlock Gain;
            public RfFrequencyBlock RfFrequency;
            public DataFormat AntennaSelect;
            public OperatingMode GainReductionMode;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct BandwidthBlock
        {
            public BandwidthSetting Value;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct BwSettingBlock
        {
            public char BwType;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct IfTypeBlock
        {
            public IfSetting Value;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct GainBlock
        {
            public char ReductionDb;
            public char Value;
            public char IfGain;
            public ushort LnaGain;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RfFrequencyBlock
        {
            public double FrequencyHz;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FilterBlock
        {
            public char IfMode;
            public char RfFilter;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ControlBlock
        {
            public ControlSetting2 Setting;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IfControlBlock
        {
            public AgcSetting AgcType;
            public IfSetting Mode;
            public char Level;
            public char SetPoint;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IfParamsBlock
        {
            public char Level;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TunerAgcBlock
        {
            public SampleRateSetting Period;
            public char SetPointDbfs;
            public char Level;
        }

        /// <summary>What the library says with each block of samples: which parameters took effect.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ChangeStatus
        {
            public uint FirstSampleNum;
            public int GrChanged;
            public int RfChanged;
            public int FsChanged;
            public uint NumSamples;
        }

        /// <summary>The parameters of an event the library reports.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct EventHeader
        {
            public uint GainReductionDb;
            public uint LnaGainReductionDb;
            public double CurrentGain;
        }

        /// <summary>The callbacks the library calls while it streams.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ApiCallbacks2
        {
            public PointerHolder StreamACallback;
            public PointerHolder StreamBCallback;
            public CallbackHandle EventCallback;
        }

        /// <summary>A stream callback: the I and Q samples of a block.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void PointerHolder(short* xi, short* xq, ChangeStatus* Params, uint numSamples, uint reset, void* context);

        /// <summary>The event callback.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void CallbackHandle(StreamEventKind eventKind, TunerSelection Tuner, EventHeader* header, void* context);
    }
}
