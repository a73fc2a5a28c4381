// Stand-in for Mitov.PlotLab.Scope (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.PlotLab
{
    public class Scope : DataChart
    {
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.ScopeChannel> Channels { get; set; }
        public global::System.Collections.Generic.List<global::Mitov.PlotLab.DisplayChannelLink> ChannelLinks { get; set; }
        public Scope(global::System.ComponentModel.IContainer arg0) { }
        public object InternalData { get; set; }
        public uint SizeLimit { get; set; }
    }
}
