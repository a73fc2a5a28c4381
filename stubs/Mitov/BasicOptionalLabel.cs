// Stands in for Mitov.SignalLab.BasicOptionalLabel of Mitov SignalLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.SignalLab
{
    public class BasicOptionalLabel
    {
        public Vcl.VclFont Font { get; set; }
    }
}
