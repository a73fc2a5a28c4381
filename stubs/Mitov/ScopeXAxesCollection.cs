// Stands in for Mitov.PlotLab.ScopeXAxesCollection of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
using System.Collections.Generic;

namespace Mitov.PlotLab
{
    public class ScopeXAxesCollection
    {
        private readonly List<ScopeXAxesCollectionItem> items = new List<ScopeXAxesCollectionItem>();

        public int Count => items.Count;

        public void AddRange(ScopeXAxesCollectionItem[] axes)
        {
            items.AddRange(axes);
        }
    }
}
