// Stands in for Mitov InstrumentLab's progress bar base (Mitov.InstrumentLab.ExternalProgressBar),
// which no package serves: a bar that fills from Min to Max as far as Value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public class ExternalProgressBar : Control
    {
        private double value;
        private double max = 100.0;

        public ExternalProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(150, 16);
        }

        public double Min { get; set; }

        public double Max
        {
            get => max;
            set { max = value; Invalidate(); }
        }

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
            using (Brush fill = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(fill, 0, 0, (int)(ClientSize.Width * part), ClientSize.Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
