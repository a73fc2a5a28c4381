// Stand-in for Mitov.PlotLab.BasicWaterfallData (Mitov, not served by NuGet): only what the
// project calls. It keeps the rows the waterfall shows, newest last, up to 1024 of them.
using System;
using System.Collections.Generic;

namespace Mitov.PlotLab
{
    public class BasicWaterfallData
    {
        private const int MaxRows = 1024;
        private readonly List<double[]> rows = new List<double[]>();

        /// <summary>Adds a row of count values of the array, from start on.</summary>
        public void AddData(double[] values, long start, double count)
        {
            var row = new double[(long)count];
            Array.Copy(values, start, row, 0, row.Length);
            lock (rows)
            {
                rows.Add(row);
                if (rows.Count > MaxRows)
                    rows.RemoveAt(0);
            }
        }

        public void Clear()
        {
            lock (rows)
                rows.Clear();
        }

        internal double[][] Rows()
        {
            lock (rows)
                return rows.ToArray();
        }
    }
}
