using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElmeLix.Properties;
using NAudio.Wave;

namespace RadioControl
{
    /// <summary>
    /// The networked radio (TransmitState): connecting to it and playing the audio it sends on
    /// the receive device of the settings.
    /// </summary>
    public partial class MainForm3 : Form
    {
        private BufferedWaveProvider receivedAudio;

        /// <summary>Plays the audio received from the networked radio.</summary>
        public IWavePlayer AudioOutput { get; private set; } = OpenAudioOutput(Settings.Default.AudioReceiveDevice);

        /// <summary>True while received audio is being played.</summary>
        public bool isAudioStreaming;

        /// <summary>
        /// Connects to the networked radio at the SculanIPAddress setting with the SculanUserID
        /// and SculanPassword settings, and plays its audio. A failed connect is left in
        /// TransmitState.CurrentState, which the caller reads.
        /// </summary>
        public async Task RunStartupAsync()
        {
            try
            {
                await TransmitState.ConnectAsync(Settings.Default.SculanIPAddress, Settings.Default.SculanUserID, Settings.Default.SculanPassword);
                RestartAudioOutput();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the output of the received audio and opens it again on the AudioReceiveDevice
        /// setting; it starts playing with the next block of audio.
        /// </summary>
        public void RestartAudioOutput()
        {
            TransmitState.AudioReceived -= OnAudioReceived;
            isAudioStreaming = false;
            if (AudioOutput != null)
            {
                AudioOutput.Stop();
                AudioOutput.Dispose();
            }
            receivedAudio = null;
            AudioOutput = OpenAudioOutput(Settings.Default.AudioReceiveDevice);
            TransmitState.AudioReceived += OnAudioReceived;
        }

        private static IWavePlayer OpenAudioOutput(string deviceName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return new StandIns.StandInWavePlayer();
            var output = new WaveOutEvent();
            for (int i = 0; i < WaveOut.DeviceCount; i++)
            {
                if (WaveOut.GetCapabilities(i).ProductName == deviceName)
                    output.DeviceNumber = i;
            }
            return output;
        }

        private void OnAudioReceived(object sender, AudioDataEventArgs e)
        {
            var output = AudioOutput;
            if (output == null)
                return;
            var format = receivedAudio?.WaveFormat;
            if (format == null || format.SampleRate != e.SampleRate || format.Channels != e.Channels)
            {
                output.Stop();
                receivedAudio = new BufferedWaveProvider(new WaveFormat(e.SampleRate, 16, e.Channels)) { DiscardOnBufferOverflow = true };
                output.Init(receivedAudio);
                output.Play();
                isAudioStreaming = true;
            }
            var bytes = new byte[e.Samples.Length * 2];
            Buffer.BlockCopy(e.Samples, 0, bytes, 0, bytes.Length);
            receivedAudio.AddSamples(bytes, 0, bytes.Length);
        }
    }
}
