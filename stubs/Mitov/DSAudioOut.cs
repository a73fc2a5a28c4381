// Stand-in for Mitov.AudioLab.DSAudioOut (Mitov AudioLab, not served by NuGet): only what the
// project calls. The output device is a plain stand-in that opens and plays nothing.
namespace Mitov.AudioLab
{
    public class DSAudioOut : Vcl.VclComponent
    {
        public DSDevice AudioOutputDevice { get; set; } = new DSDevice();

        public bool Opened { get; private set; }

        public void Open() => Opened = true;

        public void Close() => Opened = false;

        public void Enable()
        {
        }
    }
}
