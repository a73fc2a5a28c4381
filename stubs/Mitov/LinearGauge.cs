// Stands in for Mitov InstrumentLab's LinearGauge, the bar instrument control: a plain control
// that fills a bar up to its value. Only the members the project uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public class LinearGauge : Control
    {
        private double value;

        public LinearGauge()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(160, 20);
        }

        public double Value
        {
            get => value;
            set { this.value = value; Invalidate(); }
        }

        public double Max { get; set; } = 100;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double part = Max == 0 ? 0 : Math.Max(0, Math.Min(1, value / Max));
            using (var bar = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(bar, 0, 0, (float)(Width * part), Height);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }
}
