// Stand-in for Mitov.AudioLab.DSAudioOut (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSAudioOut
    {
        public bool Opened { get; set; }
        public void Close() { }
        public void Enable() { }
        public void Open() { }
        public global::Mitov.AudioLab.DSDevice AudioOutputDevice { get; set; }
    }
}
