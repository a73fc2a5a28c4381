// Stand-in for System.Speech, which Mono lacks: only the members SpeechAnnouncer calls.
// Speech is handed to Debian's espeak-ng where it is installed; otherwise the text is dropped.
using System;
using System.Diagnostics;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        private Process current;
        private string voice;

        public int Rate { get; set; }

        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void SelectVoice(string name)
        {
            voice = name;
        }

        public void SpeakAsync(string text)
        {
            SpeakAsyncCancelAll();
            if (string.IsNullOrEmpty(text))
                return;
            var info = new ProcessStartInfo("espeak-ng") { UseShellExecute = false, RedirectStandardInput = true };
            // Rate runs from -10 to 10 around espeak-ng's default of 175 words a minute.
            info.Arguments = "-s " + (175 + Rate * 15) + (string.IsNullOrEmpty(voice) ? "" : " -v \"" + voice + "\"") + " --stdin";
            try
            {
                current = Process.Start(info);
                current.StandardInput.Write(text);
                current.StandardInput.Close();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                current = null;
            }
        }

        public void SpeakAsyncCancelAll()
        {
            try
            {
                if (current != null && !current.HasExited)
                    current.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            current = null;
        }

        public void Dispose()
        {
            SpeakAsyncCancelAll();
        }
    }
}
