// Stand-in for Mitov.PlotLab.Waterfall (Mitov, not served by NuGet): only what the project calls.
// A plain display: it keeps the rows added to its Data or that come in on its input pin, and
// draws them, newest at the top, from dark (Levels' Axis Min) to bright (Max).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.PlotLab
{
    public class Waterfall : BasicWaterfall
    {
        private OpenWire.Proxy.SinkPin inputPin;

        public Waterfall(System.ComponentModel.IContainer container) : base(container)
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            InputPin = new OpenWire.Proxy.SinkPin();
        }

        public BasicWaterfallData Data { get; set; } = new BasicWaterfallData();
        public WaterfallDisplayLevelView Levels { get; set; }
        public List<DisplayMarkerGroup> MarkerGroups { get; } = new List<DisplayMarkerGroup>();

        public OpenWire.Proxy.SinkPin InputPin
        {
            get { return inputPin; }
            set
            {
                inputPin = value;
                if (inputPin != null)
                    inputPin.OnData = data =>
                    {
                        var block = data as Mitov.SignalLab.RealBuffer;
                        if (block == null)
                            return;
                        var values = block.ToArray();
                        Data.AddData(values, 0, values.Length);
                        if (IsHandleCreated)
                            BeginInvoke((MethodInvoker)Invalidate);
                    };
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rows = Data.Rows();
            double min = Levels?.Axis?.Min ?? 0, max = Levels?.Axis?.Max ?? 100;
            if (rows.Length == 0 || max <= min || Width < 1 || Height < 1)
                return;
            using (var image = new Bitmap(Width, Height))
            {
                for (int py = 0; py < Height && py < rows.Length; py++)
                {
                    var row = rows[rows.Length - 1 - py];
                    if (row.Length == 0)
                        continue;
                    for (int px = 0; px < Width; px++)
                    {
                        double v = (row[(int)((long)px * row.Length / Width)] - min) / (max - min);
                        int level = (int)(255 * System.Math.Max(0, System.Math.Min(1, v)));
                        image.SetPixel(px, py, Color.FromArgb(level, level, 255 - level / 2));
                    }
                }
                e.Graphics.DrawImage(image, 0, 0);
            }
        }
    }
}
