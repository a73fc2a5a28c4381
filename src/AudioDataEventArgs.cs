using System;

namespace RadioControl
{
    /// <summary>
    /// A block of audio received from the networked radio: 16-bit samples, interleaved when there
    /// is more than one channel.
    /// </summary>
    public sealed class AudioDataEventArgs : EventArgs
    {
        public AudioDataEventArgs(short[] samples, int sampleRate, int channels)
        {
            Samples = samples;
            SampleRate = sampleRate;
            Channels = channels;
        }

        public short[] Samples { get; }

        public int SampleRate { get; }

        public int Channels { get; }
    }
}
