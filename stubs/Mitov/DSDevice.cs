// Stand-in for Mitov.AudioLab.DSDevice (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSDevice
    {
        public string DeviceName { get; set; }
        public void ShowDeviceSelctDialog() { }
    }
}
