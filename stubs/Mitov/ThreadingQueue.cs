// Stand-in for Mitov.SignalLab.ThreadingQueue (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.SignalLab
{
    public class ThreadingQueue
    {
        public int Size { get; set; }
    }
}
