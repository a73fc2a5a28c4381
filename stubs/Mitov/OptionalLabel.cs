// Stands in for Mitov.SignalLab.OptionalLabel of Mitov SignalLab, which NuGet does not serve: only the members the project calls.
namespace Mitov.SignalLab
{
    public class OptionalLabel : Mitov.SignalLab.BasicOptionalLabel
    {
        public string Text { get; set; }
    }
}
