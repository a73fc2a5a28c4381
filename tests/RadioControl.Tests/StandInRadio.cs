using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// Starts stubs/radio/radio_standin.py on a pseudo-terminal for one test and stops it after.
    /// </summary>
    internal sealed class StandInRadio : IDisposable
    {
        private readonly Process process;

        public string PortName { get; }
        public string LogFile { get; }

        public StandInRadio(string modelId, bool mute = false)
        {
            string dir = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            PortName = Path.Combine(dir, "tty");
            LogFile = Path.Combine(dir, "commands.log");
            string script = Path.Combine(RepoRoot(), "stubs", "radio", "radio_standin.py");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" \"{PortName}\" {modelId} --log \"{LogFile}\"" + (mute ? " --mute" : ""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
        }

        public string[] Received() => File.Exists(LogFile) ? File.ReadAllLines(LogFile) : new string[0];

        /// <summary>
        /// What the radio has taken, once it has answered a read: a set goes out without waiting.
        /// </summary>
        public string[] ReceivedThrough(MainForm3 link)
        {
            link.SendCommand("ID;", false);
            return Received();
        }

        /// <summary>
        /// MainForm3's link opened on this radio, as the setup window leaves it after a serial
        /// connection, with speech off.
        /// </summary>
        public MainForm3 OpenLink()
        {
            Settings.Default.ComPort = PortName;
            Settings.Default.BaudRate = "38400";
            Settings.Default.ConnectionType = "Serial";
            Settings.Default.SpeechEnable = false;
            var link = new MainForm3();
            Assert.True(link.TryOpenMainPort());
            return link;
        }

        private static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "RadioControl.csproj")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
