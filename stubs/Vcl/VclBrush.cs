// Stand-in for Vcl.VclBrush (Mitov, not served by NuGet): only what the project calls.
using System.Drawing;

namespace Vcl
{
    public class VclBrush : VclProperty
    {
        public VclBrush()
        {
        }

        public VclBrush(Color color, int style)
        {
            Color = color;
            Style = style;
        }

        public Color Color { get; set; }

        internal int Style { get; }
    }
}
