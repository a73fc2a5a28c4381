// Stands in for Mitov.PlotLab.ScopeChannels of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
using System.Collections.Generic;

namespace Mitov.PlotLab
{
    public class ScopeChannels
    {
        private readonly List<ScopeChannel> channels = new List<ScopeChannel>();

        public ScopeChannel this[int index] => channels[index];

        public int Count => channels.Count;

        public void AddRange(ScopeChannel[] items)
        {
            channels.AddRange(items);
        }
    }
}
