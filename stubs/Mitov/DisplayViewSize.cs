// Stands in for Mitov.PlotLab.DisplayViewSize of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayViewSize
    {
        public uint Size { get; set; }
    }
}
