using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void TheSpectrumReportArrivesOnLoopback()
        {
            using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                receiver.Client.ReceiveTimeout = 5000;
                Settings.Default.UDP_IPAddress = "127.0.0.1";
                Settings.Default.UDP_Port = ((IPEndPoint)receiver.Client.LocalEndPoint).Port;
                Settings.Default.UDP_StreamName = "TEST";
                UdpReporter.LoadUdpConfig();

                UdpReporter.SendReport("2024-01-02", "03:04:05", "14074000", 30, new[] { 25.6, 42.0, 50.0 });

                IPEndPoint from = null;
                string report = Encoding.ASCII.GetString(receiver.Receive(ref from));
                Assert.Equal(string.Join(Environment.NewLine, "<CALLSIGN>TEST</CALLSIGN>", "<TIME>2024-01-02 03:04:05</TIME>", "<PACKMODE>INST</PACKMODE>", "<FREQ>14074000</FREQ>", "<DATA>0,12,20</DATA>", ""), report);
            }
        }

        [Fact]
        public void PttCommandsOnThePipeKeyTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var form = new MainForm3())
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";
                Assert.True(form.TryOpenMainPort());
                Settings.Default.CustomPipeName = "ptt-" + Guid.NewGuid().ToString("N");
                form.StartPttPipe();
                try
                {
                    using (var pipe = new NamedPipeClientStream(".", Settings.Default.CustomPipeName, PipeDirection.Out))
                    {
                        pipe.Connect(5000);
                        var writer = new StreamWriter(pipe) { AutoFlush = true };
                        writer.WriteLine("PTT_ON");
                        writer.WriteLine("   ");
                        writer.WriteLine("PTT_OFF");
                    }
                    // The pipe's events come through the window's message loop, as they do in the
                    // program.
                    WaitFor(radio, "TX0;");
                    Assert.Equal(new[] { "TX1;", "TX0;" }, radio.Received().Where(c => c.StartsWith("TX")).ToArray());
                }
                finally
                {
                    form.StopPttPipe();
                }
            }
        }

        [Fact]
        public void ThePipeStopsUnderAConnectedClientAndStartsAgain()
        {
            using (var radio = new StandInRadio("0570"))
            using (var form = new MainForm3())
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";
                Assert.True(form.TryOpenMainPort());
                Settings.Default.CustomPipeName = "ptt-" + Guid.NewGuid().ToString("N");
                form.StartPttPipe();
                try
                {
                    // The first client keys the radio and stays connected while the pipe stops.
                    using (var first = new NamedPipeClientStream(".", Settings.Default.CustomPipeName, PipeDirection.Out))
                    {
                        first.Connect(5000);
                        new StreamWriter(first) { AutoFlush = true }.WriteLine("PTT_ON");
                        WaitFor(radio, "TX1;");
                        form.StopPttPipe();
                        form.StartPttPipe();
                        using (var second = new NamedPipeClientStream(".", Settings.Default.CustomPipeName, PipeDirection.Out))
                        {
                            second.Connect(5000);
                            new StreamWriter(second) { AutoFlush = true }.WriteLine("PTT_OFF");
                            WaitFor(radio, "TX0;");
                        }
                    }
                    Assert.Equal(new[] { "TX1;", "TX0;" }, radio.Received().Where(c => c.StartsWith("TX")).ToArray());
                }
                finally
                {
                    form.StopPttPipe();
                }
            }
        }

        private static void WaitFor(StandInRadio radio, string command)
        {
            for (int i = 0; i < 50 && !radio.Received().Contains(command); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void ThePipeNeedsAName()
        {
            Assert.Throws<ArgumentException>(() => PttPipeServer.Start(" "));
            Assert.False(PttPipeServer.IsListening);
        }
    }
}
