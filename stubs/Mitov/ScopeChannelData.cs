// Stands in for Mitov.PlotLab.ScopeChannelData of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
using System.Collections.Generic;

namespace Mitov.PlotLab
{
    /// <summary>
    /// The points of one channel, in the order they were added.
    /// </summary>
    public class ScopeChannelData
    {
        public List<double> XValues { get; } = new List<double>();
        public List<double> YValues { get; } = new List<double>();

        public void Clear()
        {
            XValues.Clear();
            YValues.Clear();
        }

        public void AddXYPoint(double x, double y)
        {
            XValues.Add(x);
            YValues.Add(y);
        }
    }
}
