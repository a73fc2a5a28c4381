// Stand-in for Mitov.AudioLab.DSAudioIn (Mitov, not served by NuGet): only what the project calls.
namespace Mitov.AudioLab
{
    public class DSAudioIn
    {
        public global::Mitov.AudioLab.DSAudioCaptureDevice AudioCaptureDevice { get; set; }
        public bool Open() { return default; }
        public bool Enabled { get; set; }
        public bool Opened { get; set; }
        public void Close() { }
        public global::Mitov.AudioLab.AudioFormat AudioFormat { get; set; }
        public DSAudioIn(global::System.ComponentModel.IContainer arg0) { }
        public global::Mitov.AudioLab.DSSwitches AudioSources { get; set; }
        public global::Mitov.AudioLab.DSGraph Graph { get; set; }
        public global::OpenWire.Proxy.SourcePin OutputPin { get; set; }
    }
}
