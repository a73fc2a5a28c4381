// Stand-in for Mitov.PlotLab.DisplayChannelLink (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayChannelLink : OptionalDisplayCollectionItem
    {
        public Vcl.VclBrush Brush { get; set; } = new global::Vcl.VclBrush();
        public int FirstChannelIndex { get; set; }
        public int SecondChannelIndex { get; set; }
        public int Width { get; set; }
    }
}
