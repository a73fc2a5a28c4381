// Stands in for the ColorSlider control library (ColorSlider.ColorSlider), which no package serves:
// a horizontal slider with the members the project calls. Dragging, clicking or turning the wheel
// over it moves Value and raises Scroll and ValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : Control
    {
        private int minimum;
        private int maximum = 100;
        private int value;

        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(200, 20);
        }

        public int Minimum
        {
            get => minimum;
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                if (this.value < minimum) Value = minimum;
                Invalidate();
            }
        }

        public int Maximum
        {
            get => maximum;
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) Value = maximum;
                Invalidate();
            }
        }

        /// <summary>How many wheel notches cross the whole range.</summary>
        public int MouseWheelBarPartitions { get; set; } = 10;

        public int Value
        {
            get => value;
            set
            {
                if (value < minimum || value > maximum)
                    throw new ArgumentOutOfRangeException(nameof(Value), value, "Value is outside the range " + minimum + " to " + maximum);
                if (this.value == value)
                    return;
                this.value = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        private void MoveTo(int newValue, ScrollEventType type)
        {
            newValue = Math.Max(minimum, Math.Min(maximum, newValue));
            Value = newValue;
            Scroll?.Invoke(this, new ScrollEventArgs(type, newValue));
        }

        private int ValueAt(int x)
        {
            int width = Math.Max(1, ClientSize.Width - 1);
            return minimum + (int)Math.Round((double)(maximum - minimum) * Math.Max(0, Math.Min(width, x)) / width);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Enabled && e.Button == MouseButtons.Left)
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Enabled && e.Button == MouseButtons.Left)
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Enabled && e.Button == MouseButtons.Left)
                MoveTo(value, ScrollEventType.EndScroll);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Enabled)
                return;
            int step = Math.Max(1, (maximum - minimum) / Math.Max(1, MouseWheelBarPartitions));
            MoveTo(value + Math.Sign(e.Delta) * step, e.Delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, ClientSize.Height / 2 - 2, ClientSize.Width - 1, 4);
            int thumbX = maximum == minimum ? 0 : (int)((long)(value - minimum) * (ClientSize.Width - 1) / (maximum - minimum));
            using (Brush back = new SolidBrush(Enabled ? SystemColors.ControlDark : SystemColors.ControlLight))
                e.Graphics.FillRectangle(back, bar);
            using (Brush fill = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillRectangle(fill, new Rectangle(bar.X, bar.Y, thumbX, bar.Height));
            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, new Rectangle(Math.Max(0, thumbX - 3), 0, 6, ClientSize.Height - 1));
        }
    }
}
