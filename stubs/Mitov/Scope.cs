// Stand-in for Mitov.PlotLab.Scope (Mitov, not served by NuGet): only what the project calls. A
// plain display: each channel shows what is set into its Data or comes in on its input pin (a
// real block, or the first channel of an audio block), drawn as a line across the control.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.PlotLab
{
    public class Scope : DataChart
    {
        public Scope(System.ComponentModel.IContainer container) : base(container)
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public List<ScopeChannel> Channels { get; } = new List<ScopeChannel>();
        public List<DisplayChannelLink> ChannelLinks { get; } = new List<DisplayChannelLink>();
        public uint SizeLimit { get; set; }

        public override void EndInit()
        {
            base.EndInit();
            ConnectInputPins();
        }

        /// <summary>Gives each channel a sink pin in InputPins that shows what it receives.</summary>
        internal void ConnectInputPins()
        {
            if (InputPins == null)
                InputPins = new OpenWire.Proxy.PinList();
            while (InputPins.Count < Channels.Count)
                InputPins.Add(new OpenWire.Proxy.SinkPin());
            for (int i = 0; i < Channels.Count; i++)
            {
                var channel = Channels[i];
                var pin = InputPins[i] as OpenWire.Proxy.SinkPin;
                if (pin == null)
                    continue;
                pin.OnData = data =>
                {
                    var block = data as Mitov.SignalLab.RealBuffer ?? (data as Mitov.AudioLab.AudioBuffer)?.Channels[0];
                    if (block == null)
                        return;
                    var values = block.ToArray();
                    channel.Data.SetYData(values, 0, values.Length);
                    if (IsHandleCreated)
                        BeginInvoke((MethodInvoker)Invalidate);
                };
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double yMin = (YAxis?.Min as BasicAxisValue)?.Value ?? -1, yMax = (YAxis?.Max as BasicAxisValue)?.Value ?? 1;
            if (yMax <= yMin)
                return;
            foreach (var channel in Channels)
            {
                channel.Data.Get(out var xs, out var ys);
                if (ys.Length < 2)
                    continue;
                var points = new PointF[ys.Length];
                for (int i = 0; i < ys.Length; i++)
                    points[i] = new PointF(i * (Width - 1f) / (ys.Length - 1), (float)((yMax - ys[i]) / (yMax - yMin) * (Height - 1)));
                using (var pen = new Pen(channel.Color.IsEmpty ? Color.Yellow : channel.Color))
                    e.Graphics.DrawLines(pen, points);
            }
        }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayCursor> Cursors { get; set; }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayCursorLink> CursorLinks { get; set; }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayMarkerGroup> MarkerGroups { get; set; }
        public void ZoomBy(double arg0, int arg1) { OnZoomChanged(); }
        public void ZoomOff() { }
        public void UndoZoom() { OnZoomChanged(); }
        public global::Mitov.PlotLab.DisplayNavigateMode NavigateMode { get; set; }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayLabel> Labels { get; set; }
    }
}
