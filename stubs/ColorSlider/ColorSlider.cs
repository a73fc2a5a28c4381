// Stand-in for ColorSlider.ColorSlider (the ColorSlider slider control, not served by NuGet): only
// the members the project calls. A plain control: it keeps its value inside Minimum..Maximum,
// rejects a value outside that range as the control does, and moves by the mouse wheel and the
// arrow keys, raising Scroll as it moves. Its colours and scale settings are kept, not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : Control
    {
        private int value;
        private int minimum;
        private int maximum = 100;

        public ColorSlider()
        {
            SetStyle(ControlStyles.Selectable, true);
        }

        public event ScrollEventHandler Scroll;

        public int Value
        {
            get { return value; }
            set
            {
                if (value < minimum || value > maximum)
                    throw new ArgumentOutOfRangeException(nameof(Value), value, "Value is outside the Minimum..Maximum range.");
                if (this.value != value)
                {
                    this.value = value;
                    Invalidate();
                }
            }
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum)
                    maximum = minimum;
                if (this.value < minimum)
                    this.value = minimum;
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum)
                    minimum = maximum;
                if (this.value > maximum)
                    this.value = maximum;
            }
        }

        public uint SmallChange { get; set; } = 1;
        public uint LargeChange { get; set; } = 5;
        public int MouseWheelBarPartitions { get; set; } = 10;
        public Orientation Orientation { get; set; }
        public Color BarInnerColor { get; set; }
        public Color BarPenColorBottom { get; set; }
        public Color BarPenColorTop { get; set; }
        public Color ElapsedInnerColor { get; set; }
        public Color ElapsedPenColorBottom { get; set; }
        public Color ElapsedPenColorTop { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; }
        public Color TickColor { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }
        public Size ThumbSize { get; set; }
        public int ScaleDivisions { get; set; }
        public int ScaleSubDivisions { get; set; }
        public bool ShowDivisionsText { get; set; }
        public bool ShowSmallScale { get; set; }
        public float TickAdd { get; set; }
        public float TickDivide { get; set; }
        public TickStyle TickStyle { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (maximum - minimum) / Math.Max(1, MouseWheelBarPartitions));
            MoveBy(e.Delta > 0 ? step : -step, e.Delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up)
                MoveBy((int)SmallChange, ScrollEventType.SmallIncrement);
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down)
                MoveBy(-(int)SmallChange, ScrollEventType.SmallDecrement);
            else if (e.KeyCode == Keys.PageUp)
                MoveBy((int)LargeChange, ScrollEventType.LargeIncrement);
            else if (e.KeyCode == Keys.PageDown)
                MoveBy(-(int)LargeChange, ScrollEventType.LargeDecrement);
        }

        private void MoveBy(int delta, ScrollEventType type)
        {
            int old = value;
            Value = Math.Max(minimum, Math.Min(maximum, value + delta));
            Scroll?.Invoke(this, new ScrollEventArgs(type, old, value, Orientation == Orientation.Horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
        }
    }
}
