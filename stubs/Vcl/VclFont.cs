// Stand-in for Vcl.VclFont (Mitov, not served by NuGet): only what the project calls. The font
// settings a Mitov display keeps; the stand-in displays do not draw text with them.
using System.Drawing;

namespace Vcl
{
    public class VclFont : VclProperty
    {
        public VclFont()
        {
        }

        public VclFont(Color color, string name, int charset, int orientation, bool defaultPitch, int size, int style)
        {
            Color = color;
            Name = name;
            Size = size;
        }

        public Color Color { get; set; }

        internal string Name { get; }

        internal int Size { get; }
    }
}
