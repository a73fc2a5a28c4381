// Stands in for the ColorSlider control library (namespace ColorSlider), which no package feed
// serves: a slider drawn in the colours the callers set, with the members the project calls.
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

        public ColorSlider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(200, 30);
        }

        public int Minimum
        {
            get => minimum;
            set
            {
                minimum = value;
                if (maximum < minimum)
                    maximum = minimum;
                SetValue(Math.Max(this.value, minimum));
            }
        }

        public int Maximum
        {
            get => maximum;
            set
            {
                maximum = value;
                if (minimum > maximum)
                    minimum = maximum;
                SetValue(Math.Min(this.value, maximum));
            }
        }

        /// <summary>
        /// The thumb's position; a value outside Minimum..Maximum is held at the nearer end.
        /// </summary>
        public int Value
        {
            get => value;
            set => SetValue(Math.Max(minimum, Math.Min(maximum, value)));
        }

        public uint SmallChange { get; set; } = 1;
        public uint LargeChange { get; set; } = 5;
        /// <summary>
        /// How many steps one turn of the mouse wheel divides the bar into.
        /// </summary>
        public int MouseWheelBarPartitions { get; set; } = 10;
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public TickStyle TickStyle { get; set; } = TickStyle.None;
        public int ScaleDivisions { get; set; } = 10;
        public int ScaleSubDivisions { get; set; } = 5;
        public bool ShowSmallScale { get; set; }
        public bool ShowDivisionsText { get; set; }
        public float TickAdd { get; set; }
        public float TickDivide { get; set; }
        public Size ThumbSize { get; set; } = new Size(16, 16);
        public Size ThumbRoundRectSize { get; set; } = new Size(8, 8);
        public Size BorderRoundRectSize { get; set; } = new Size(8, 8);
        public Color BarInnerColor { get; set; } = Color.SaddleBrown;
        public Color BarPenColorTop { get; set; } = Color.Gainsboro;
        public Color BarPenColorBottom { get; set; } = Color.Gainsboro;
        public Color ElapsedInnerColor { get; set; } = Color.SteelBlue;
        public Color ElapsedPenColorTop { get; set; } = Color.LightSteelBlue;
        public Color ElapsedPenColorBottom { get; set; } = Color.LightSteelBlue;
        public Color ThumbInnerColor { get; set; } = Color.White;
        public Color ThumbOuterColor { get; set; } = Color.White;
        public Color ThumbPenColor { get; set; } = Color.Silver;
        public Color TickColor { get; set; } = Color.White;

        private void SetValue(int newValue)
        {
            if (newValue == value)
                return;
            value = newValue;
            Invalidate();
        }

        /// <summary>
        /// Moves the thumb as the user does and tells the Scroll handlers.
        /// </summary>
        private void ScrollTo(int newValue, ScrollEventType type)
        {
            int old = value;
            SetValue(Math.Max(minimum, Math.Min(maximum, newValue)));
            Scroll?.Invoke(this, new ScrollEventArgs(type, old, value,
                Orientation == Orientation.Horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
        }

        private int ValueAt(Point p)
        {
            bool horizontal = Orientation == Orientation.Horizontal;
            int thumb = horizontal ? ThumbSize.Width : ThumbSize.Height;
            int length = (horizontal ? ClientSize.Width : ClientSize.Height) - thumb;
            if (length <= 0)
                return value;
            int offset = (horizontal ? p.X : ClientSize.Height - p.Y) - thumb / 2;
            return minimum + (int)Math.Round((double)offset * (maximum - minimum) / length);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Focus();
            Capture = true;
            ScrollTo(ValueAt(e.Location), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Capture && e.Button == MouseButtons.Left)
                ScrollTo(ValueAt(e.Location), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!Capture)
                return;
            Capture = false;
            ScrollTo(value, ScrollEventType.EndScroll);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (maximum - minimum) / Math.Max(1, MouseWheelBarPartitions));
            ScrollTo(value + Math.Sign(e.Delta) * step, e.Delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Up:
                    ScrollTo(value + (int)SmallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.Left:
                case Keys.Down:
                    ScrollTo(value - (int)SmallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.PageUp:
                    ScrollTo(value + (int)LargeChange, ScrollEventType.LargeIncrement);
                    break;
                case Keys.PageDown:
                    ScrollTo(value - (int)LargeChange, ScrollEventType.LargeDecrement);
                    break;
                case Keys.Home:
                    ScrollTo(minimum, ScrollEventType.First);
                    break;
                case Keys.End:
                    ScrollTo(maximum, ScrollEventType.Last);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = Orientation == Orientation.Horizontal;
            int thumbLength = horizontal ? ThumbSize.Width : ThumbSize.Height;
            int thumbWidth = horizontal ? ThumbSize.Height : ThumbSize.Width;
            int length = Math.Max(0, (horizontal ? ClientSize.Width : ClientSize.Height) - thumbLength);
            int at = maximum > minimum ? (int)((long)(value - minimum) * length / (maximum - minimum)) : 0;
            int across = (horizontal ? ClientSize.Height : ClientSize.Width) / 2;
            Rectangle bar, elapsed, thumb;
            if (horizontal)
            {
                bar = new Rectangle(thumbLength / 2, across - 2, length, 4);
                elapsed = new Rectangle(bar.X, bar.Y, at, bar.Height);
                thumb = new Rectangle(at, across - thumbWidth / 2, thumbLength, thumbWidth);
            }
            else
            {
                bar = new Rectangle(across - 2, thumbLength / 2, 4, length);
                elapsed = new Rectangle(bar.X, bar.Bottom - at, bar.Width, at);
                thumb = new Rectangle(across - thumbWidth / 2, ClientSize.Height - thumbLength - at, thumbWidth, thumbLength);
            }
            using (var b = new SolidBrush(BarInnerColor)) e.Graphics.FillRectangle(b, bar);
            using (var p = new Pen(BarPenColorTop)) e.Graphics.DrawRectangle(p, bar);
            using (var b = new SolidBrush(ElapsedInnerColor)) e.Graphics.FillRectangle(b, elapsed);
            using (var b = new SolidBrush(Enabled ? ThumbInnerColor : Color.Gray)) e.Graphics.FillRectangle(b, thumb);
            using (var p = new Pen(ThumbPenColor)) e.Graphics.DrawRectangle(p, thumb);
        }
    }
}
