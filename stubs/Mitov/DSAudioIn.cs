// Stand-in for Mitov.AudioLab.DSAudioIn (Mitov AudioLab, not served by NuGet): only what the
// project calls. The capture device is a plain stand-in: once opened and enabled it plays the WAV
// file named by the environment variable AUDIOLAB_STANDIN_WAV (over and over, at the pace of real
// capture), converted by NAudio to the component's AudioFormat, and sends it on OutputPin in
// blocks of AudioFormat.BufferSize samples. With no file named it opens and sends nothing.
using System;
using System.Threading;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace Mitov.AudioLab
{
    public class DSAudioIn : Vcl.VclComponent
    {
        private Thread captureThread;
        private volatile bool opened;

        public DSAudioIn(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public DSAudioCaptureDevice AudioCaptureDevice { get; set; } = new DSAudioCaptureDevice();
        public AudioFormat AudioFormat { get; set; } = new AudioFormat();
        public DSSwitches AudioSources { get; set; }
        public DSGraph Graph { get; set; }
        public bool Enabled { get; set; } = true;
        public OpenWire.Proxy.SourcePin OutputPin { get; set; } = new OpenWire.Proxy.SourcePin();

        public bool Opened => opened;

        public bool Open()
        {
            if (opened)
                return true;
            opened = true;
            string path = Environment.GetEnvironmentVariable("AUDIOLAB_STANDIN_WAV");
            if (!string.IsNullOrEmpty(path))
            {
                captureThread = new Thread(() => Capture(path)) { IsBackground = true, Name = "DSAudioIn stand-in" };
                captureThread.Start();
            }
            return true;
        }

        public void Close()
        {
            opened = false;
            var thread = captureThread;
            captureThread = null;
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(1000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        private void Capture(string path)
        {
            int rate = 0, channels = 0;
            uint bits = 0;
            ISampleProvider source = null;
            WaveFileReader reader = null;
            var started = DateTime.UtcNow;
            long sent = 0;
            try
            {
                while (opened)
                {
                    var format = AudioFormat;
                    if (reader == null || format.SampleRate != rate || format.Channels != channels || format.Bits != bits)
                    {
                        reader?.Dispose();
                        reader = new WaveFileReader(path);
                        rate = (int)format.SampleRate;
                        channels = Math.Max(1, (int)format.Channels);
                        bits = format.Bits;
                        source = reader.ToSampleProvider();
                        if (reader.WaveFormat.SampleRate != rate)
                            source = new WdlResamplingSampleProvider(source, rate);
                        OutputPin?.SendStart(rate);
                        started = DateTime.UtcNow;
                        sent = 0;
                    }
                    int frames = (int)Math.Max(1, format.BufferSize);
                    int fileChannels = source.WaveFormat.Channels;
                    var interleaved = new float[frames * fileChannels];
                    int read = 0;
                    while (read < interleaved.Length)
                    {
                        int n = source.Read(interleaved, read, interleaved.Length - read);
                        if (n == 0)
                        {
                            reader.Position = 0;
                            if (read == 0 && reader.Length == 0)
                                return;
                            continue;
                        }
                        read += n;
                    }
                    double fullScale = Math.Pow(2, Math.Max(1, bits) - 1);
                    var blocks = new Mitov.SignalLab.RealBuffer[channels];
                    for (int c = 0; c < channels; c++)
                    {
                        blocks[c] = new Mitov.SignalLab.RealBuffer(frames);
                        int fc = Math.Min(c, fileChannels - 1);
                        for (int i = 0; i < frames; i++)
                            blocks[c][i] = interleaved[i * fileChannels + fc] * fullScale;
                    }
                    if (Enabled)
                        OutputPin?.Send(new AudioBuffer(blocks, rate));
                    sent += frames;
                    var due = started.AddSeconds((double)sent / rate) - DateTime.UtcNow;
                    if (due > TimeSpan.Zero)
                        Thread.Sleep(due);
                }
            }
            finally
            {
                reader?.Dispose();
            }
        }
    }
}
