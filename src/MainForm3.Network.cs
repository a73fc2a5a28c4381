using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm3
    {
        partial void StartServers() => StartPttPipe();

        partial void StopServers() => StopPttPipe();

        /// <summary>
        /// Listens on the pipe named by the CustomPipeName setting and keys the radio on its
        /// PTT_ON and PTT_OFF commands. Nothing listens while the setting is empty.
        /// </summary>
        public void StartPttPipe()
        {
            PttPipeServer.PttOn -= TransmitOn;
            PttPipeServer.PttOff -= TransmitOff;
            PttPipeServer.PttOn += TransmitOn;
            PttPipeServer.PttOff += TransmitOff;
            if (!string.IsNullOrWhiteSpace(Settings.Default.CustomPipeName))
                PttPipeServer.Start(Settings.Default.CustomPipeName);
        }

        public void StopPttPipe()
        {
            PttPipeServer.Stop();
            PttPipeServer.PttOn -= TransmitOn;
            PttPipeServer.PttOff -= TransmitOff;
        }
    }
}
