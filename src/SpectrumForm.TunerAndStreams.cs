/*
 * Programs the radio's tuner and waits for the callbacks to confirm the change, feeds streamed I/Q
 * samples into signal-processing components, and tears the device down. ProgramTuner writes the
 * band and tuner structures to unmanaged memory, requests an update, then polls static flags that
 * HandleStreamEvent, ProcessStreamA and ProcessStreamB set from the driver's callback threads.
 * ProcessStreamA collects samples into two 16384-entry buffers and hands each full pair to
 * PushSamples. ShutdownDevice and DisposeDevice both release the device between LockDeviceApi and
 * UnlockDeviceApi.
 */
using Mitov;
using Mitov.SignalLab;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RadioControl
{
public partial class SpectrumForm : Form
{
	public bool ProgramTuner( )
	{
		// The band settings are always written; the tuner structures written next depend on the
		// selected resource, and tuner C writes both.
		Marshal.StructureToPtr( bandSettings, controlParams2.DeviceHandle, true );
		// StructureToPtr with true frees the sub-allocations of the structure already at each
		// pointer before writing, so each target must already hold a valid instance of the same
		// type.
		if( ( RSPduo_Tuner_Resource_Selected == SpectrumForm.TunerResource.TunerA )
			||( RSPduo_Tuner_Resource_Selected == SpectrumForm.TunerResource.TunerC ) )
		Marshal.StructureToPtr( tunerA, controlParams2.StreamHandle, true );
		if( ( RSPduo_Tuner_Resource_Selected == SpectrumForm.TunerResource.TunerB )
			||( RSPduo_Tuner_Resource_Selected == SpectrumForm.TunerResource.TunerC ) )
		Marshal.StructureToPtr( tunerB, controlParams2.ContextHandle, true );
		SuspendStreamAProcessing = 0;
		SuspendStreamBProcessing = 0;
		SpectrumForm.ApiError error;
		int grWaitCount = 0;
		Int32 frequencyWaitCount = 0;
		// With no event pending, the accumulated PendingChanges are sent and a nonzero result is
		// only traced; the method still goes on to wait. With an event pending, PendingEvents is
		// sent instead and the result is not checked.
		if( !eventPending )
		{
			if( ( UInt32 )( error = UpdateDevice( deviceParams.DeviceHandleValue, RSPduoProgrammedTuner, PendingChanges, SpectrumForm.ConfigFlags.ConfigNone ) ) != 0 )
			{
				Trace.WriteLine( EmbeddedStrings.ReadString( 157363 )+error );
			}
		}
		else
		{
			UpdateDevice( deviceParams.DeviceHandleValue, RSPduoProgrammedTuner, SpectrumForm.UpdateFlags.StatusNone, PendingEvents );
		}
		// A StatusBit15 change waits for gain confirmation, which needs both the stream callback
		// flag and the HandleStreamEvent flag. Each pass sleeps at least 1 ms, so the 1500-pass
		// limit gives up after about 1.5 seconds or longer.
		if( ( PendingChanges & SpectrumForm.UpdateFlags.StatusBit15 )
			== SpectrumForm.UpdateFlags.StatusBit15 )
		{
			// These branches match HandleStreamEvent's: in CapTransmit mode tuner B waits on B
			// flags only and tuner C on both streams; every other case waits on A.
			if( ( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit )
				&&( RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB ) )
			{
				while( ( !StreamBGrChangedFlag || ! StreamBGrEventChangedFlag )
					&&( grWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					grWaitCount++;
				}
			}
			else if( ( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit )
				&&( RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC ) )
			{
				while( ( !StreamAGrChangedFlag || ! StreamAGrEventChangedFlag
					|| ! StreamBGrChangedFlag || ! StreamBGrEventChangedFlag )
					&&( grWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					grWaitCount++;
				}
			}
			else
			{
				while( ( !StreamAGrChangedFlag || ! StreamAGrEventChangedFlag )
					&&( grWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					grWaitCount++;
				}
			}
			// The counter reaches 1500 only when the loop timed out; returning false here leaves
			// changeFlags, eventFlags and eventPending as they were.
			if( !( grWaitCount < 1500 ) )
			{
				return false;
			}
		}
		// A StatusBit17 change waits only on the frequency flags, which the stream callbacks raise
		// when StreamLength is nonzero.
		if( ( PendingChanges & SpectrumForm.UpdateFlags.StatusBit17 )
			== SpectrumForm.UpdateFlags.StatusBit17 )
		{
			if( ( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit )
				&&( RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB ) )
			{
				while( !StreamBFrequencyChangedFlag && ( frequencyWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					frequencyWaitCount++;
				}
			}
			else if( ( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit )
				&&( RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC ) )
			{
				while( ( !StreamAFrequencyChangedFlag || ! StreamBFrequencyChangedFlag ) && ( frequencyWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					frequencyWaitCount++;
				}
			}
			else
			{
				while( !StreamAFrequencyChangedFlag && ( frequencyWaitCount < 1500 ) )
				{
					Thread.Sleep( 1 );
					frequencyWaitCount++;
				}
			}
			if( !( frequencyWaitCount < 1500 ) )
			{
				return false;
			}
		}
		// Reached only when every requested wait succeeded, so the pending state is cleared just
		// once the change is confirmed.
		SuspendStreamAProcessing = 0.0;
		SuspendStreamBProcessing = 0;
		changeFlags = SpectrumForm.UpdateFlags.StatusNone;
		eventFlags = SpectrumForm.ConfigFlags.ConfigNone;
		eventPending  = false;
		return true;
	}
	public bool ShutdownDevice( )
	{
		// running is cleared before the API is uninitialised, whether or not that call succeeds.
		running = false;
		SpectrumForm.ApiError error;
		if( ( UInt32 )( error = UninitApi( deviceParams.DeviceHandleValue ) ) != 0 )
		{
			// A Channel16 error shows an extra message before the general one that includes the
			// error value.
			if( error == SpectrumForm.ApiError.Channel16 )
			{
				MessageBox.Show( EmbeddedStrings.ReadString( 157416 ) );
			}
			MessageBox.Show( EmbeddedStrings.ReadString( 157479 )+error );
			return false;
		}
		else
		{
			// Tell the API to WAIT until the MIRISIS API is locked.
			// This ensures that SDRplay_API does not access the API while it is currently being accessed.
			LockDeviceApi( );
			// Now release the devices! This will stop the worker threads in the API and release the connection with each device.
			// If we locked the MIRISIS API above then the SDRplay_API blocks while waiting for the lock before completing.
			// In this way we ensure that the SDRplay_API is unable to access the MIRISIS API once we have Released all Devices
			ReleaseDevice( ref deviceParams );
			// UnLock the MIRISIS API now that the devices are released and the worker threads are halted.
			// This ensures that SDRplay_API is no longer accessing the MIRISIS API.
			// Failure to call this function after calling MirisisLockDeviceApi() and before sdrplay_api_UnInit() would cause a deadlock..
			UnlockDeviceApi( );
			return true;
		}
	}
	/// <summary>
	/// Always returns true; the device is released again under the lock before the API is closed.
	/// </summary>
	public bool DisposeDevice( )
	{
		// Finally close the API. 
		// This function should be called AFTER sdrplay_api_ReleaseDevice for each device.
		LockDeviceApi( );
		ReleaseDevice( ref deviceParams );
		UnlockDeviceApi( );
		CloseApi( );
		return true;
	}
	/// <summary>
	/// Only GainChange events set flags; any other kind is ignored. Which flags are set follows
	/// DeviceCapabilities and RSPduoProgrammedTuner, not the tuner argument.
	/// </summary>
	private unsafe void HandleStreamEvent( SpectrumForm.EventKind eventId , SpectrumForm.TunerResource tuner , SpectrumForm.Reading * eventParams , void * context )
	{
		SpectrumForm.EventKind kind = eventId;
		if( kind == SpectrumForm.EventKind.GainChange )
		{
			if( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit &&
					RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerB )
			{
				StreamBGrEventChangedFlag = true;
			}
			else if( deviceParams.DeviceCapabilities == SpectrumForm.OperatingMode.CapTransmit &&
					RSPduoProgrammedTuner == SpectrumForm.TunerResource.TunerC )
			{
				StreamAGrEventChangedFlag = true;
				StreamBGrEventChangedFlag = true;
			}
			else
			{
				StreamAGrEventChangedFlag = true;
			}
		}
	}
	/// <summary>
	/// These static properties are the state ProgramTuner polls and the callbacks set; being
	/// static, every SpectrumForm instance shares them.
	/// </summary>
	private static double SuspendStreamAProcessing
	{
		get
		{
			return baseFrequency ;
		}
		set
		{
			baseFrequency = value;
		}
	}
	private static bool StreamAGrChangedFlag
	{
		get
		{
			return isCalibrated ;
		}
		set
		{
			isCalibrated = value;
		}
	}
	private static bool StreamAGrEventChangedFlag
	{
		get
		{
			return isSimulated ;
		}
		set
		{
			isSimulated = value;
		}
	}
	private static bool StreamAFrequencyChangedFlag
	{
		get
		{
			return hasStarted ;
		}
		set
		{
			hasStarted = value;
		}
	}
	private static bool StreamASRChangedFlag
	{
		get
		{
			return isSweeping ;
		}
		set
		{
			isSweeping = value;
		}
	}
	/// <summary>
	/// sampleIndex survives between calls, so a buffer can fill across several callbacks: with
	/// 10000 samples per call, the second call pushes at index 16384 and ends with sampleIndex
	/// 3616. The same arrays are reused for the next block.
	/// </summary>
	private unsafe void ProcessStreamA( short* xi , short* xq , SpectrumForm.StreamCallbackData * streamParams , uint numSamples , uint reset , void * context )
	{
		
		// process data 
		for( int i = 0 ; i < ( long )numSamples ; i++ )
		{
			ringBufferA[ sampleIndex ] = xi[ i ];
			ringBufferB[ sampleIndex ] = xq[ i ];
			sampleIndex++;
			if( sampleIndex == 16384 )
			{
				sampleIndex = 0;
				PushSamples( ringBufferA , ringBufferB );
			}
		}

		// process events
		if( ( *streamParams ).StreamOffset != 0 )
		StreamAGrChangedFlag = true;
		// A nonzero StreamStride raises the sample-rate flag, which ProgramTuner never waits on.
		if( ( *streamParams ).StreamStride != 0 )
		{
			StreamASRChangedFlag = true;
		}
		// A nonzero StreamLength raises the frequency flag that ProgramTuner's StatusBit17 wait
		// polls.
		if( ( *streamParams ).StreamLength != 0 )
		StreamAFrequencyChangedFlag = true;
	}
	private static int SuspendStreamBProcessing
	{
		get
		{
			return suspendStreamBValue ;
		}
		set
		{
			suspendStreamBValue = value;
		}
	}
	private static bool StreamBGrChangedFlag
	{
		get
		{
			return isDeviceReady ;
		}
		set
		{
			isDeviceReady = value;
		}
	}
	private static bool StreamBGrEventChangedFlag
	{
		get
		{
			return isDualTuner ;
		}
		set
		{
			isDualTuner = value;
		}
	}
	private static bool StreamBFrequencyChangedFlag
	{
		get
		{
			return isRecording ;
		}
		set
		{
			isRecording = value;
		}
	}
	private static bool StreamBSRChangedFlag
	{
		get
		{
			return isMuted ;
		}
		set
		{
			isMuted = value;
		}
	}
	/// <summary>
	/// Stream B samples are not stored; the callback only sets B flags after a 100 ms sleep, which
	/// delays each B confirmation and counts against ProgramTuner's wait limit.
	/// </summary>
	private unsafe void ProcessStreamB( short* xi , short* xq , SpectrumForm.StreamCallbackData * streamParams , uint numSamples , uint reset , void * context )
	{
		Thread.Sleep( 100 );
		// process events

		if( ( *streamParams ).StreamOffset != 0 )
		StreamBGrChangedFlag = true;
		if( ( *streamParams ).StreamStride != 0 )
		StreamBSRChangedFlag = true;

		if( ( *streamParams ).StreamLength != 0 )
		StreamBFrequencyChangedFlag = true;
	}

	/// <summary>
	/// In narrowband mode every block reaches the gain and output-level sources unless restarting,
	/// and a pending gain refresh skips one send and clears itself. In wideband mode skipCounter
	/// counts 1 to 12 and only the twelfth block goes on, so 11 of every 12 return here.
	/// </summary>
	public void PushSamples( double[] iSamples , double[] qSamples )
	{
		bufferA.Assign( iSamples );
		bufferB.Assign( qSamples );


		if( isNarrowband )
		{
			if( !isRestarting)
			{
				if( !gainRefreshPending )
				{
					GainSource.SendData( bufferB );
					OutputLevelSource.SendData( bufferA );
				}
				else
				{
					gainRefreshPending = false;
				}
			}
		}
		else
		{
			skipCounter++;
			if( skipCounter != 12 )
			{
				return;
			}
			skipCounter = 0;
		}

		// IfMode swaps the two components, so bufferB becomes the first part of the complex
		// buffer.
		if( IfMode )
		{
			complexBuffer.Set( bufferB , bufferA );
		}
		else
		{
			complexBuffer.Set( bufferA , bufferB );		
		}
		if( !isRestarting )
		{
			complexOutput.SendData( complexBuffer );
		}

	}
	/// <summary>
	/// When called off the UI thread, the method re-invokes itself through Invoke, which blocks the
	/// caller until the click has run on the UI thread.
	/// </summary>
	void ClickPageButton( string pageName )
	{
		if( this.InvokeRequired )
		{
			Invoke( new Action<string>( ClickPageButton ), new object[] { pageName } );
		} 
		else
		{
			actionButton.PerformClick();
		}
	}
}
}
