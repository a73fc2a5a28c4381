// Stand-in for Mitov.PlotLab.DisplayViewSize (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class DisplayViewSize
    {
        public uint Size { get; set; }
        public bool AutoSize { get; set; }
    }
}
