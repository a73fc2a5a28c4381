// Stands in for the ColorSlider control (namespace ColorSlider): a slider with a track and a
// thumb that the user drags or steps with the wheel and arrow keys. Only the members the project
// uses.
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
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            Size = new Size(200, 30);
        }

        public int Minimum
        {
            get => minimum;
            set { minimum = value; if (maximum < value) maximum = value; Value = this.value; }
        }

        public int Maximum
        {
            get => maximum;
            set { maximum = value; if (minimum > value) minimum = value; Value = this.value; }
        }

        public int Value
        {
            get => value;
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value)
                    return;
                this.value = v;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;

        /// <summary>
        /// How many wheel steps cover the whole range.
        /// </summary>
        public int MouseWheelBarPartitions { get; set; } = 10;

        private void MoveTo(int v, ScrollEventType type)
        {
            int old = value;
            Value = v;
            if (value != old)
                Scroll?.Invoke(this, new ScrollEventArgs(type, old, value));
        }

        private int ValueAt(int x)
        {
            int span = Math.Max(1, Width - Height);
            return minimum + (int)Math.Round((double)(x - Height / 2) * (maximum - minimum) / span);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left)
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
                Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.EndScroll, value));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (maximum - minimum) / Math.Max(1, MouseWheelBarPartitions));
            MoveTo(value + Math.Sign(e.Delta) * step, e.Delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up)
                MoveTo(value + SmallChange, ScrollEventType.SmallIncrement);
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down)
                MoveTo(value - SmallChange, ScrollEventType.SmallDecrement);
            else if (e.KeyCode == Keys.PageUp)
                MoveTo(value + LargeChange, ScrollEventType.LargeIncrement);
            else if (e.KeyCode == Keys.PageDown)
                MoveTo(value - LargeChange, ScrollEventType.LargeDecrement);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int span = Math.Max(1, Width - Height);
            int x = Height / 2 + (maximum == minimum ? 0 : (value - minimum) * span / (maximum - minimum));
            using (var track = new Pen(Enabled ? ForeColor : SystemColors.GrayText, 3))
                e.Graphics.DrawLine(track, Height / 2, Height / 2, Width - Height / 2, Height / 2);
            using (var thumb = new SolidBrush(Enabled ? SystemColors.Highlight : SystemColors.GrayText))
                e.Graphics.FillEllipse(thumb, x - Height / 3, Height / 6, 2 * Height / 3, 2 * Height / 3);
        }
    }
}
