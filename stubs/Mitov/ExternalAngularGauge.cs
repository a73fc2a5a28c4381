// Stands in for Mitov InstrumentLab's ExternalAngularGauge, the dial instrument that AngularGauge
// builds on: a plain control that draws its value as a needle over an arc. Only the members the project uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public class ExternalAngularGauge : Control
    {
        private double value;

        public ExternalAngularGauge()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(120, 80);
        }

        public double Value
        {
            get => value;
            set { this.value = value; Invalidate(); }
        }

        public double Min { get; set; }
        public double Max { get; set; } = 100;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var box = new Rectangle(4, 4, Width - 8, 2 * (Height - 8));
            using (var arc = new Pen(ForeColor, 2))
                e.Graphics.DrawArc(arc, box, 180, 180);
            double span = Max - Min;
            double part = span == 0 ? 0 : Math.Max(0, Math.Min(1, (value - Min) / span));
            double angle = Math.PI * (1 - part);
            var centre = new PointF(Width / 2f, Height - 4);
            var tip = new PointF(centre.X + (float)(Math.Cos(angle) * box.Width / 2), centre.Y - (float)(Math.Sin(angle) * (Height - 8)));
            using (var needle = new Pen(Color.Red, 2))
                e.Graphics.DrawLine(needle, centre, tip);
        }
    }
}
