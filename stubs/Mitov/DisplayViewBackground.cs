// Stands in for Mitov.PlotLab.DisplayViewBackground of Mitov PlotLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.PlotLab
{
    public class DisplayViewBackground
    {
        public System.Drawing.Color Color { get; set; }
    }
}
