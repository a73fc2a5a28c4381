// Stands in for Mitov InstrumentLab's linear gauge base (Mitov.InstrumentLab.ExternalLinearGauge),
// which no package serves: a scale from Min to Max with a pointer at Value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public class ExternalLinearGauge : Control
    {
        private double value;

        public ExternalLinearGauge()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(150, 24);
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
            int x = (int)((ClientSize.Width - 1) * part);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, ClientSize.Height - 1, ClientSize.Width - 1, ClientSize.Height - 1);
            using (Pen pointer = new Pen(ForeColor, 3))
                e.Graphics.DrawLine(pointer, x, 0, x, ClientSize.Height - 1);
        }
    }
}
