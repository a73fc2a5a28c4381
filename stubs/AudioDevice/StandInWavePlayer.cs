// Stand-in for the sound card that plays the audio of the networked radio, where the machine has
// no Windows wave output (NAudio's WaveOutEvent needs winmm.dll): it takes the audio from its
// provider at the pace a sound card would and plays nothing. The bytes it has taken are counted.
using System;
using System.Threading;
using NAudio.Wave;

namespace RadioControl.StandIns
{
    public sealed class StandInWavePlayer : IWavePlayer
    {
        private IWaveProvider provider;
        private Thread thread;
        private volatile PlaybackState state = PlaybackState.Stopped;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public PlaybackState PlaybackState => state;

        public float Volume { get; set; } = 1f;

        /// <summary>The bytes taken from the provider since Init.</summary>
        public long BytesPlayed { get; private set; }

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
            BytesPlayed = 0;
        }

        public void Play()
        {
            if (provider == null)
                throw new InvalidOperationException("Init must be called before Play.");
            if (state == PlaybackState.Playing)
                return;
            state = PlaybackState.Playing;
            if (thread == null)
            {
                thread = new Thread(Run) { IsBackground = true, Name = "Stand-in audio output" };
                thread.Start();
            }
        }

        public void Pause()
        {
            if (state == PlaybackState.Playing)
                state = PlaybackState.Paused;
        }

        public void Stop()
        {
            state = PlaybackState.Stopped;
            var running = thread;
            thread = null;
            if (running != null && running != Thread.CurrentThread)
                running.Join(1000);
        }

        public void Dispose() => Stop();

        private void Run()
        {
            const int blockMilliseconds = 20;
            var format = provider.WaveFormat;
            var buffer = new byte[Math.Max(format.BlockAlign, format.AverageBytesPerSecond * blockMilliseconds / 1000 / format.BlockAlign * format.BlockAlign)];
            while (state != PlaybackState.Stopped)
            {
                if (state == PlaybackState.Playing)
                    BytesPlayed += provider.Read(buffer, 0, buffer.Length);
                Thread.Sleep(blockMilliseconds);
            }
            PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }
    }
}
