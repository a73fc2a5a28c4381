// Stands in for Mitov.PlotLab.Scope of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Mitov.PlotLab
{
    public class Scope : Control, ISupportInitialize
    {
        public Scope(IContainer container)
        {
            container?.Add(this);
        }

        public ScopeChannels Channels { get; } = new ScopeChannels();
        public Mitov.PlotLab.ScopeDataView DataView { get; set; }
        public Mitov.PlotLab.DataDisplayHighlighting Highlighting { get; set; }
        public OpenWire.Proxy.PinList InputPins { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public Mitov.PlotLab.ScopeLegendView Legend { get; set; }
        public uint RefreshInterval { get; set; }
        public uint SizeLimit { get; set; }
        public Mitov.PlotLab.DisplayTitle Title { get; set; }
        public Mitov.PlotLab.DisplayToolBar ToolBar { get; set; }
        public Mitov.PlotLab.DisplayTrails Trails { get; set; }
        public Mitov.PlotLab.ScopeXAxis XAxis { get; set; }
        public OpenWire.Proxy.PinList XInputPins { get; set; }
        public Mitov.PlotLab.ScopeYAxis YAxis { get; set; }
        public Mitov.PlotLab.DisplayZoom Zooming { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
