using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The types that SpectrumForm passes to and gets from sdrplay_api (see its DllImports), and
    /// the copies of the device's parameter blocks the form edits. Enum values are the library's.
    /// </summary>
    public partial class SpectrumForm : Form
    {
        /// <summary>Room for the devices the library reports (GetDevices is asked for up to 16).</summary>
        private DeviceInfo[] devices = new DeviceInfo[16];
        private DeviceInfo deviceParams;
        private ControlParams controlParams2;
        private ChannelParams bandSettings;
        private FullConfig tunerA;
        private FullConfig tunerB;

        public enum ApiError
        {
            Success = 0,
            Channel14 = 14,
            Channel15 = 15,
            Channel16 = 16
        }

        /// <summary>TunerA and TunerB are the library's tuners A and B, TunerC both.</summary>
        public enum TunerResource
        {
            TunerA = 1,
            TunerB = 2,
            TunerC = 3
        }

        /// <summary>The library's RSPduo modes; CapFilter is the master bit of the modes a device offers.</summary>
        [Flags]
        public enum OperatingMode
        {
            CapDecode = 1,
            CapTransmit = 2,
            CapReceive = 4,
            CapFilter = 4
        }

        /// <summary>The library's reasons for an update, by bit.</summary>
        [Flags]
        public enum UpdateFlags : uint
        {
            StatusNone = 0,
            StatusBit0 = 0x1,
            StatusBit4 = 0x10,
            StatusBit5 = 0x20,
            StatusBit6 = 0x40,
            StatusBit7 = 0x80,
            StatusBit8 = 0x100,
            StatusBit9 = 0x200,
            StatusBit10 = 0x400,
            StatusBit15 = 0x8000,
            StatusBit17 = 0x20000,
            StatusBit18 = 0x40000,
            StatusBit19 = 0x80000,
            StatusBit20 = 0x100000,
            StatusBit23 = 0x800000,
            StatusBit24 = 0x1000000,
            StatusBit27 = 0x8000000,
            StatusBit28 = 0x10000000,
            StatusBit29 = 0x20000000,
            StatusBit30 = 0x40000000,
            StatusBit31 = 0x80000000,
        }

        /// <summary>The library's extended reasons for an update, by bit.</summary>
        [Flags]
        public enum ConfigFlags : uint
        {
            ConfigNone = 0,
            ConfigBit0 = 0x1,
            ConfigBit1 = 0x2,
            ConfigBit2 = 0x4,
            ConfigBit3 = 0x8,
            ConfigBit4 = 0x10,
            ConfigBit5 = 0x20,
        }

        public enum EventKind
        {
            GainChange = 0
        }

        /// <summary>The library's IF types (kHz).</summary>
        public enum BandwidthKind
        {
            Zero = 0,
            Step1620 = 1620
        }

        /// <summary>The library's bandwidths (kHz).</summary>
        public enum Delay2
        {
            Delay300 = 300,
            Delay1536 = 1536
        }

        public enum Direction
        {
        }

        public enum DeviceSettings
        {
        }

        public enum Coupling
        {
        }

        public enum AntennaPort2
        {
        }

        public enum LnaGainMode
        {
        }

        public enum AgcMode2
        {
        }

        /// <summary>A device the library reports.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] SerialBuffer;
            public byte DeviceSlot;
            public TunerResource DeviceTuner;
            public OperatingMode DeviceCapabilities;
            public double DeviceRate;
            public IntPtr DeviceHandleValue;
        }

        /// <summary>The device's parameter blocks: the common one and one a tuner.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ControlParams
        {
            public IntPtr DeviceHandle;
            public IntPtr StreamHandle;
            public IntPtr ContextHandle;
        }

        /// <summary>The device's common parameters.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ChannelParams
        {
            public SampleBlock StateSample;
            public LetterBlock StateLetters;
            public PinBlock StatePin;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SampleBlock
        {
            public double SampleValue;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct LetterBlock
        {
            public char LetterHigh;
            public char LetterLast;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PinBlock
        {
            public char PinFirst;
            public char PinHigh;
            public char PinLast;
            public char PinLow;
            public Coupling PinMode;
        }

        /// <summary>A tuner's parameters.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FullConfig
        {
            public ReceiverBlock FullReceiver;
            public ChannelBlock FullChannel;
            public ClockBlock FullClock;
            public MarkerBlock FullMarker;
            public PolarityBlock FullPolarity;
            public PulseBlock FullPulse;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ReceiverBlock
        {
            public Delay2 ConfigDelay;
            public BandwidthKind ConfigFrequency;
            public CalibrationBlock ConfigCalibration;
            public ThresholdBlock ConfigThreshold;
            public WindowBlock ConfigWindow;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CalibrationBlock
        {
            public char CalibrationUnit;
            public ushort CalibrationOffset;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ThresholdBlock
        {
            public double ThresholdLevel;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WindowBlock
        {
            public char WindowFirst;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ChannelBlock
        {
            public AntennaBlock Antenna;
            public GainLevelBlock Gain;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct AntennaBlock
        {
            public char TriadFirst;
            public char TriadSecond;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GainLevelBlock
        {
            public AntennaPort2 GainLevel;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ClockBlock
        {
            public DeviceSettings ClockMode;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MarkerBlock
        {
            public char MarkerLabel;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PolarityBlock
        {
            public char PolarityHigh;
            public char PolarityLow;
            public AgcMode2 PolarityStream;
            public LnaGainMode PolarityValue;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PulseBlock
        {
            public Direction PulseDirection;
            public char PulseHigh;
            public char PulseLast;
            public char PulseLow;
            public char PulseSpan;
        }

        /// <summary>What the library says with each block of samples: gain (StreamOffset), frequency
        /// (StreamLength) and sample rate (StreamStride) changes that took effect.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct StreamCallbackData
        {
            public uint FirstSample;
            public int StreamOffset;
            public int StreamLength;
            public int StreamStride;
            public uint SampleCount;
        }

        /// <summary>The parameters of an event the library reports.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Reading
        {
            public uint GainReductionDb;
            public uint LnaGainReductionDb;
            public double CurrentGain;
        }

        /// <summary>The callbacks the library calls while it streams: stream A, stream B, events.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CallbackFns
        {
            public ByteBuffer DataCallback;
            public ByteBuffer ResetCallback;
            public ApiParams EventCallback;
        }

        /// <summary>A stream callback: the I and Q samples of a block.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ByteBuffer(short* xi, short* xq, StreamCallbackData* streamParams, uint numSamples, uint reset, void* context);

        /// <summary>The event callback.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ApiParams(EventKind eventId, TunerResource tuner, Reading* eventParams, void* context);
    }
}
