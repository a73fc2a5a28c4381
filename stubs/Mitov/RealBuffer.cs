// Stand-in for Mitov.SignalLab.RealBuffer (Mitov SignalLab, not served by NuGet): only what the
// project calls. A block of real samples, as the signal components pass them from pin to pin.
using System;

namespace Mitov.SignalLab
{
    public class RealBuffer
    {
        private double[] data;

        public RealBuffer(int size)
        {
            data = new double[size];
        }

        internal RealBuffer(double[] values)
        {
            data = values;
        }

        public double this[uint index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        public double this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        public uint GetSize() => (uint)data.Length;

        /// <summary>Takes the values (and their number) of the array.</summary>
        public void Assign(double[] values)
        {
            data = (double[])values.Clone();
        }

        /// <summary>Adds the value to every sample.</summary>
        public void Add(double value)
        {
            for (int i = 0; i < data.Length; i++)
                data[i] += value;
        }

        public double[] ToArray() => (double[])data.Clone();

        internal double[] Data => data;
    }
}
