// Stand-in for the data of a Mitov PlotLab scope channel (Mitov, not served by NuGet): only what
// the project calls. It keeps the points the channel shows.
using System;
using System.Collections.Generic;

namespace Mitov.PlotLab
{
    public class ScopeChannelData
    {
        private readonly object sync = new object();
        private double[] x = new double[0];
        private double[] y = new double[0];

        /// <summary>Shows count values of the array, from start on, at X = 0, 1, 2, ...</summary>
        public void SetYData(double[] values, long start, double count)
        {
            var ys = new double[(long)count];
            Array.Copy(values, start, ys, 0, ys.Length);
            var xs = new double[ys.Length];
            for (int i = 0; i < xs.Length; i++)
                xs[i] = i;
            lock (sync)
            {
                x = xs;
                y = ys;
            }
        }

        public void AddXYPoint(double px, double py)
        {
            lock (sync)
            {
                var xs = new List<double>(x) { px };
                var ys = new List<double>(y) { py };
                x = xs.ToArray();
                y = ys.ToArray();
            }
        }

        public void Clear()
        {
            lock (sync)
            {
                x = new double[0];
                y = new double[0];
            }
        }

        internal void Get(out double[] xs, out double[] ys)
        {
            lock (sync)
            {
                xs = x;
                ys = y;
            }
        }
    }
}
