// Stands in for Mitov InstrumentLab's dial gauge (Mitov.InstrumentLab.AngularGauge), which no
// package serves: a half dial from Min to Max with a needle at Value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public class AngularGauge : Control
    {
        private double value;

        public AngularGauge()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(120, 70);
        }

        public double Min { get; set; }

        public double Max { get; set; } = 100.0;

        public double Value
        {
            get => value;
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double span = Max - Min;
            double part = span <= 0 ? 0 : Math.Max(0, Math.Min(1, (value - Min) / span));
            int r = Math.Max(1, Math.Min(ClientSize.Width / 2, ClientSize.Height) - 2);
            Point centre = new Point(ClientSize.Width / 2, ClientSize.Height - 1);
            e.Graphics.DrawArc(SystemPens.ControlDark, centre.X - r, centre.Y - r, 2 * r, 2 * r, 180, 180);
            double angle = Math.PI * (1 - part);
            using (Pen needle = new Pen(ForeColor, 2))
                e.Graphics.DrawLine(needle, centre, new Point(centre.X + (int)(r * Math.Cos(angle)), centre.Y - (int)(r * Math.Sin(angle))));
        }
    }
}
