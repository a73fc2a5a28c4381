// Stand-in for Mitov.AudioLab.DSDevice (Mitov AudioLab, not served by NuGet): only what the
// project calls. The machine has one stand-in device of each kind; the selection "dialog" picks
// it without asking.
namespace Mitov.AudioLab
{
    public class DSDevice
    {
        internal virtual string StandInName => "Stand-in audio output";

        public string DeviceName { get; set; }

        public bool ShowDeviceSelctDialog()
        {
            DeviceName = StandInName;
            return true;
        }
    }
}
