// Stand-in for Mitov.SignalLab.Threading (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class Threading
    {
        public global::Mitov.SignalLab.ThreadingQueue Queue { get; set; } = new global::Mitov.SignalLab.ThreadingQueue();
    }
}
