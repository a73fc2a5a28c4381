/*
 * Drives a radio device through a native API by opening the API, listing devices, selecting one,
 * and then starting its stream with callbacks. SelectDevice locks the API, picks a tuner resource
 * from the chosen device's DeviceSlot, selects the device, and copies its native parameter block
 * into managed copies through ReadDeviceStructs. The properties and ApplyStreamState edit those
 * copies (bandSettings, tunerA) and record change flags in PendingChanges or PendingEvents. In the
 * shown code, the edits reach native memory when StartStreaming writes the copies back before
 * calling sdrplay_api_Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class SpectrumForm : Form
	{
		/// <summary>
		/// Switches between two preset configurations and reports true either way. Enabling sets
		/// 6e6 and Step1620, programs the tuner, and only then sets the pin to 1 and queues
		/// ConfigBit0. Disabling clears the pin first and then programs the tuner at 2e6 with
		/// bandwidth Zero. In both branches eventPending stays false while ProgramTuner runs and
		/// becomes true only at the end.
		/// </summary>
		public bool ApplyStreamState( bool enable )
		{
			if( enable )
			{
                SampleRate = 6e6;
                Bandwidth2 = BandwidthKind.Step1620;
                LoMode = Delay2.Delay1536;
                eventPending = false;
                ProgramTuner();
                bandSettings.StatePin.PinFirst = '\u0001';
                PendingEvents = ConfigFlags.ConfigBit0;
                eventPending = true;			
				return true;
			}
			else
			{
                bandSettings.StatePin.PinFirst = '\0';
                PendingEvents = ConfigFlags.ConfigBit0;
                SampleRate = 2e6;
                Bandwidth2 = BandwidthKind.Zero;
                LoMode = Delay2.Delay1536;
                eventPending = false;
                ProgramTuner();

                eventPending = true;
				return true;
			}
			 
		}


        /// <summary>
        /// Reads and writes the clock mode in the managed tunerA copy; each set queues ConfigBit5
        /// and raises eventPending.
        /// </summary>
        public DeviceSettings TunerSettings
		{
			get	
			{
				return tunerA.FullClock.ClockMode;
			}
			
			set
			{
				tunerA.FullClock.ClockMode = value;
                PendingEvents = ConfigFlags.ConfigBit5;
                eventPending = true;
			}
		}

        /// <summary>
        /// Works only on tunerA. When the programmed tuner is TunerB or TunerC, the getter returns
        /// -1 and the setter silently ignores the value.
        /// </summary>
        public int NotchFilter
		{
			get
			{
                if ((RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB) || (RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC))
                    return -1;
                else
                {
                    return ( int ) tunerA.FullPulse.PulseDirection;
                }
			}
			
			set
			{
                if ((RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB) || (RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC))
                    return ;
                else
                {
                    // The int is cast straight to Direction, so an undefined value is stored as
                    // is, without any check.
                    tunerA.FullPulse.PulseDirection = ( SpectrumForm.Direction ) value;
                    PendingChanges = UpdateFlags.StatusBit28;
                }				
			}
		}


        /// <summary>
        /// Uses the same tuner guard as NotchFilter: -1 on read and no change on write when TunerB
        /// or TunerC is programmed.
        /// </summary>
        public int GainReduction
        {
            get
            {
                if ((RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB) || (RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC))
                    return -1;
                else
                {
                    return tunerA.FullPulse.PulseSpan;
                }
            }

            set
            {
                if ((RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB) || (RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC))
                    return;
                else
                {
                    // The cast to char keeps only the low 16 bits, so 65541 would be stored as 5.
                    tunerA.FullPulse.PulseSpan = ( char ) value;
                    PendingChanges = UpdateFlags.StatusBit29;

                }
            }
        }

        /// <summary>
        /// Unlike the two properties above, this one has no tuner guard and always uses tunerA; a
        /// set also truncates the value to 16 bits through the char cast.
        /// </summary>
        public int LnaState
		{
			get	
			{
				return tunerA.FullPulse.PulseLow;
			}
			
			set
			{
                tunerA.FullPulse.PulseLow = ( char ) value;
                PendingChanges = UpdateFlags.StatusBit27;  
			}
				
		}

        /// <summary>
        /// Opens the API and enables debug output with a zero handle. Only the Channel14 result
        /// closes the API and returns false; any other debug-enable error is tolerated.
        /// </summary>
        public bool OpenDevice()
        {
            ApiError err;
            if ((err = sdrplay_api_Open()) != ApiError.Success)
            {
                return false;
            }
            
            if ((err = sdrplay_api_DebugEnable(IntPtr.Zero, 0)) != ApiError.Success)
            {
                if (err == ApiError.Channel14)
                {
                    CloseApi();
                    return false;
                }                
            }
            return true;
        }
        public bool ReleaseDevice()
        {
            CloseApi();

            return true;

        }

        /// <summary>
        /// The unsafe block is needed because the device count is passed by address. The API stays
        /// locked for the whole query and is unlocked on both the failure and the success path.
        /// </summary>
        public unsafe bool LoadDevices()
		{
            ApiError err;
            uint ndev =  0;

            LockDeviceApi();

            // The call is given 16 as its limit, so BufferSizes and DeviceNames must have room for
            // that many entries, since the loop indexes them up to ndev-1.
            if ((err = sdrplay_api_GetDevices(devices, &ndev, 16)) != ApiError.Success)
            {
                MessageBox.Show("Device search fail, error: " + err);
                UnlockDeviceApi();
                return false;
            }
            RSP_NumberOfDevices = ( int ) ndev;

            for (int i = 0; i < RSP_NumberOfDevices; i++)
            {
                BufferSizes[i] = devices[i].DeviceSlot;
                DeviceNames[i] = new string(devices[i].SerialBuffer);
            }

            // An unlock failure only shows a message; the method still returns true.
            if ((err = UnlockDeviceApi()) != ApiError.Success) MessageBox.Show("Error, failed to close the API, err: " + err);

            return true;
		}


        /// <summary>
        /// RSP_ChosenDeviceIdx must already point at an entry filled by LoadDevices. The API is
        /// locked before the chosen entry is read and unlocked once it has been selected.
        /// </summary>
        public bool SelectDevice()
		{
            ApiError err;
            
            if ((err = LockDeviceApi()) != ApiError.Success)
            {
                MessageBox.Show("Error in API ver: " + err);
                return false;
            }

            deviceParams = devices[RSP_ChosenDeviceIdx];

            // Slot values 1, 2, 4, 6, 7 and 255 all choose TunerA for both the selected and the
            // programmed resource. Any other value except 3 leaves the earlier selection
            // unchanged.
            if (deviceParams.DeviceSlot == 1)
            {
                RSPduo_Tuner_Resource_Selected = TunerResource.TunerA;
                RSPduoProgrammedTuner = TunerResource.TunerA;
            }

            if ((deviceParams.DeviceSlot == 255) || (deviceParams.DeviceSlot == 6) || (deviceParams.DeviceSlot == 2) || (deviceParams.DeviceSlot == 4))
            {
                RSPduo_Tuner_Resource_Selected = TunerResource.TunerA;
                RSPduoProgrammedTuner = TunerResource.TunerA;
            }
            if (deviceParams.DeviceSlot == 7)
            {
                RSPduo_Tuner_Resource_Selected = TunerResource.TunerA;
                RSPduoProgrammedTuner = TunerResource.TunerA;
            }
            
            // Slot 3 is the only case that sets an operating mode. Because the mode is set to
            // CapReceive just above, the CapFilter-capable path takes the CapReceive branch, and
            // DeviceRate becomes 3072000.0. Without that capability, the tuner and rate are taken
            // from the device entry instead.
            if ( deviceParams.DeviceSlot == 3 )
            {
                RSPduo_Operating_Mode = OperatingMode.CapReceive;
                SampleRate = 3072000.0;

                RSPduo_Tuner_Resource_Selected = TunerResource.TunerA;

                if ((deviceParams.DeviceCapabilities & OperatingMode.CapFilter) == OperatingMode.CapFilter)
                {
                    if (RSPduo_Operating_Mode == OperatingMode.CapFilter)
                    {
                        deviceParams.DeviceCapabilities = OperatingMode.CapFilter;
                        deviceParams.DeviceTuner = RSPduo_Tuner_Resource_Selected;
                        deviceParams.DeviceRate = 6e6;
                    }
                    if (RSPduo_Operating_Mode == OperatingMode.CapTransmit)
                    {
                        deviceParams.DeviceCapabilities = OperatingMode.CapTransmit;
                        deviceParams.DeviceTuner = RSPduo_Tuner_Resource_Selected;
                        deviceParams.DeviceRate = 6e6;
                    }
                        
                    if (RSPduo_Operating_Mode == OperatingMode.CapReceive)
                    {
                        deviceParams.DeviceCapabilities = OperatingMode.CapReceive;
                        deviceParams.DeviceTuner = RSPduo_Tuner_Resource_Selected;
                        deviceParams.DeviceRate = SampleRate;
                    }
                }
                else
                {
                    deviceParams.DeviceCapabilities = OperatingMode.CapDecode;
                    RSPduo_Tuner_Resource_Selected = deviceParams.DeviceTuner;
                    SampleRate = deviceParams.DeviceRate;
                }
                
            }
            
 

            // When selection fails, the API is unlocked and closed. When only the unlock fails,
            // the method returns false without closing the API.
            if ((err = sdrplay_api_SelectDevice(ref deviceParams)) != ApiError.Success)
            {
                MessageBox.Show("Device Selection fail, error: " + err);
                UnlockDeviceApi();
                CloseApi();
                return false;
            }

            if ((err = UnlockDeviceApi()) != ApiError.Success)
            {
                MessageBox.Show("Error in API ver: " + err);
                return false;
            }

            controlParams2.DeviceHandle = IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerA) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC))
                controlParams2.StreamHandle = IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerB) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC))
                controlParams2.ContextHandle = IntPtr.Zero;

            // The returned pointer is copied into controlParams2, and its three handles then say
            // where ReadDeviceStructs and StartStreaming read and write.
            if ((err = sdrplay_api_GetDeviceParams(deviceParams.DeviceHandleValue, out IntPtr streamaptr)) != ApiError.Success)
            {
                MessageBox.Show("Error, failed to get device parameters, err: " + err);
                return false;
            }
            controlParams2 = (ControlParams)Marshal.PtrToStructure(streamaptr, typeof(ControlParams));

            ReadDeviceStructs();

            // Debug output is now enabled for the selected device handle. Only Channel14 closes
            // the API and fails the call.
            if ((err = sdrplay_api_DebugEnable(deviceParams.DeviceHandleValue, 1)) != ApiError.Success)
            {
                if (err == ApiError.Channel14)
                {
                    MessageBox.Show("Waiting...");
                    CloseApi();
                    return false;
                }                
            }
            return true;
		}
		/// <summary>
		/// Must run after controlParams2 has been filled. bandSettings always comes from
		/// DeviceHandle, tunerA from StreamHandle for TunerA or TunerC, and tunerB from
		/// ContextHandle for TunerB or TunerC. The method always returns true.
		/// </summary>
		public bool ReadDeviceStructs()
		{
            bandSettings = (ChannelParams)Marshal.PtrToStructure(controlParams2.DeviceHandle, typeof(ChannelParams));
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerA) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC))
                tunerA = (FullConfig)Marshal.PtrToStructure(controlParams2.StreamHandle, typeof(FullConfig));
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerB) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC))
                tunerB = (FullConfig)Marshal.PtrToStructure(controlParams2.ContextHandle, typeof(FullConfig));
            return true;
		}

		public unsafe bool StartStreaming()
		{
			// Delegates wrap ProcessStreamA and, in CapTransmit mode only, ProcessStreamB;
			// HandleStreamEvent is wrapped as well.
			PrimaryChannel = new ByteBuffer(ProcessStreamA);
            if (RSPduo_Operating_Mode == OperatingMode.CapTransmit) SecondaryChannel = new ByteBuffer(ProcessStreamB);

			DeviceParams = new ApiParams( HandleStreamEvent );

			// Starting from default leaves ResetCallback null unless the mode is CapTransmit.
			ApiCallbacks = default( CallbackFns );			
			
			ApiCallbacks.DataCallback = new ByteBuffer(ProcessStreamA);
            if (RSPduo_Operating_Mode == OperatingMode.CapTransmit) ApiCallbacks.ResetCallback = new ByteBuffer(ProcessStreamB);

            ApiCallbacks.EventCallback = new ApiParams( HandleStreamEvent );			


            // Passing true makes StructureToPtr free any substructures already stored at the
            // target before the managed copy overwrites it.
            Marshal.StructureToPtr( bandSettings, controlParams2.DeviceHandle, true );
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerA) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC)) Marshal.StructureToPtr( tunerA, controlParams2.StreamHandle, true );
            // TunerC reads both tuners, so both copies are written back.
            if ((RSPduo_Tuner_Resource_Selected == TunerResource.TunerB) || (RSPduo_Tuner_Resource_Selected == TunerResource.TunerC)) Marshal.StructureToPtr( tunerB, controlParams2.ContextHandle, true );

            ApiError err;
            if ((err = sdrplay_api_Init(deviceParams.DeviceHandleValue, ref ApiCallbacks, null)) != ApiError.Success)
            {
                // Channel15 is reported as the device being in use; every other failure shows the
                // raw error. In both cases running stays unchanged.
                if (err == ApiError.Channel15)
                {
                    MessageBox.Show("Device already in use");
                    return false;
                }

                MessageBox.Show("Error, failed to INIT the device, err : " + err);
                return false;
            }
            
            running = true;

            // Once Init succeeds, all change and event flags and the per-stream changed markers
            // are cleared, so streaming starts with nothing pending.
            changeFlags = UpdateFlags.StatusNone;
            eventFlags = ConfigFlags.ConfigNone;

            eventPending = false;

            StreamAGrChangedFlag = false; StreamAGrEventChangedFlag = false; StreamAFrequencyChangedFlag = false; StreamASRChangedFlag = false;
            StreamBGrChangedFlag = false; StreamBGrEventChangedFlag = false; StreamBFrequencyChangedFlag = false; StreamBSRChangedFlag = false;
			
			return true;
		}	
	}
}
