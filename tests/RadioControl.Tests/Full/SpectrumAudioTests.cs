using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElmeLix.Properties;
using Mitov.PlotLab;
using NAudio.Wave;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The spectrum and audio windows as the radio windows open them, on audio, samples and a networked radio
    /// that the tests make: the audio FFT and scope windows, the SDR device the panadapters find,
    /// and TransmitState's session with the stand-in network server.
    /// </summary>
    public class SpectrumAudioTests
    {
        /// <summary>A WAV file of a sine of the given frequency and amplitude (full scale 1).</summary>
        private static string MakeTone(int sampleRate, double frequency, double amplitude)
        {
            string path = Path.Combine(Path.GetTempPath(), "tone-" + Guid.NewGuid().ToString("N") + ".wav");
            using (var writer = new WaveFileWriter(path, new WaveFormat(sampleRate, 16, 1)))
            {
                var samples = Enumerable.Range(0, sampleRate).Select(i => (float)(amplitude * Math.Sin(2 * Math.PI * frequency * i / sampleRate))).ToArray();
                writer.WriteSamples(samples, 0, samples.Length);
            }
            return path;
        }

        /// <summary>Shows the window and runs its message loop until the channel has data.</summary>
        private static double[] ShownChannel(Form form, Scope scope, int channel)
        {
            double[] values = new double[0];
            form.Show();
            for (int i = 0; i < 60 && values.Length == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                scope.Channels[channel].Data.Get(out _, out values);
            }
            return values;
        }

        [Fact]
        public void TheAudioFftShowsAToneAsAPeakAtItsFrequency()
        {
            // The window captures at 8000 Hz and shows 512 bins: 1000 Hz is bin 128. A tone of
            // half full scale is 16384 in 16-bit units, 84.3 dB.
            string wav = MakeTone(8000, 1000, 0.5);
            Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", wav);
            Settings.Default.AudioFFTDevice = "";
            try
            {
                using (var watcher = new ModalWatcher())
                using (var form = new AudioFftForm(null))
                {
                    double[] spectrum = ShownChannel(form, Field<Scope>(form, "scope"), 0);

                    Assert.Equal(512, spectrum.Length);
                    int peak = Array.IndexOf(spectrum, spectrum.Max());
                    Assert.Equal(128, peak);
                    Assert.InRange(spectrum[peak], 83.3, 85.3);
                    Assert.True(spectrum.Where((v, i) => Math.Abs(i - peak) > 2).All(v => v < spectrum[peak] - 40));
                    Assert.Empty(watcher.Messages);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", null);
                File.Delete(wav);
            }
        }

        [Fact]
        public void MovingTheAmplitudeSliderKeepsTheFftScopesFloorAtTheReferenceLevel()
        {
            string wav = MakeTone(8000, 1000, 0.5);
            Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", wav);
            Settings.Default.AudioFFTDevice = "";
            try
            {
                using (var watcher = new ModalWatcher())
                using (var form = new AudioFftForm(null))
                {
                    form.Show();
                    var reference = Field<ColorSlider.ColorSlider>(form, "referenceLevelSlider");
                    Raise(reference, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                    Raise(Field<ColorSlider.ColorSlider>(form, "amplitudeSlider"), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));

                    Assert.Equal(reference.Value, Field<Scope>(form, "scope").YAxis.Min.Value);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", null);
                File.Delete(wav);
            }
        }

        [Fact]
        public void TheAudioScopeShowsTheCapturedSamples()
        {
            // The window captures at 16000 Hz; a quarter of full scale peaks at 8192.
            string wav = MakeTone(16000, 500, 0.25);
            Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", wav);
            Settings.Default.AudioScopeDevice = "";
            try
            {
                using (var watcher = new ModalWatcher())
                using (var form = new AudioScopeForm(null))
                {
                    double[] samples = ShownChannel(form, Field<Scope>(form, "scope"), 0);

                    Assert.NotEmpty(samples);
                    Assert.InRange(samples.Max(), 8000, 8200);
                    Assert.InRange(samples.Min(), -8200, -8000);
                    Assert.Equal("Stand-in audio capture", Settings.Default.AudioScopeDevice);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", null);
                File.Delete(wav);
            }
        }

        [Fact]
        public void ThePanadapterFindsTheSdrDevice()
        {
            using (var form = new ScopeForm((IRecordStore)null))
            {
                Assert.True(form.InitializeApi());
                Assert.True(form.DiscoverDevices());
                Assert.Equal(1, form.RSP_NumberOfDevices);
                Assert.Equal("STANDIN0001", form.DeviceNames[0]);
                Assert.Equal(1u, form.SpectrumData2[0]);
                Assert.True(form.ReleaseApi());
            }
        }

        /// <summary>A radio window that reports the given frequency and answers "" or 0 to the rest.</summary>
        private sealed class RadioAt : System.Runtime.Remoting.Proxies.RealProxy
        {
            private readonly string frequency;

            public RadioAt(string frequency) : base(typeof(IRecordStore)) { this.frequency = frequency; }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = call.MethodName == "GetTitle" ? frequency
                    : type == typeof(string) ? "" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new System.Runtime.Remoting.Messaging.ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Plays 16384 I/Q samples of a complex tone 300 kHz above the tuned frequency on the
        /// stand-in SDR device, at the panadapters' 3.072 MHz: bin 1600 of 16384 (187.5 Hz a bin),
        /// a whole number of cycles, so the device plays it over and over without a seam; with a
        /// little noise, as a receiver has (about 22 dB a bin). The panadapters' settings choose
        /// that device. Returns the file, for <see cref="StopSdrTone"/>.
        /// </summary>
        private static string PlaySdrTone()
        {
            var noise = new Random(1);
            string iq = Path.Combine(Path.GetTempPath(), "iq-" + Guid.NewGuid().ToString("N") + ".raw");
            using (var writer = new BinaryWriter(File.Create(iq)))
                for (int i = 0; i < 16384; i++)
                {
                    writer.Write((short)(8000 * Math.Cos(2 * Math.PI * 1600 * i / 16384) + noise.Next(-2000, 2001)));
                    writer.Write((short)(8000 * Math.Sin(2 * Math.PI * 1600 * i / 16384) + noise.Next(-2000, 2001)));
                }
            Environment.SetEnvironmentVariable("SDRPLAY_STANDIN_IQ", iq);
            Environment.SetEnvironmentVariable("SDRPLAY_STANDIN_RATE", "3072000");
            Settings.Default.K3Scope = "SDRPlay";
            Settings.Default.KX3ScopeSamplingRate = 3072000;
            Settings.Default.SDRPlayFirstRunAPI3 = false;
            Settings.Default.SDRPlayDeviceIndex = "0";
            Settings.Default.ConnectionType = "Serial";
            return iq;
        }

        private static void StopSdrTone(string iq)
        {
            ScopeForm.SdrplayApiUninit(IntPtr.Zero);
            Environment.SetEnvironmentVariable("SDRPLAY_STANDIN_IQ", null);
            File.Delete(iq);
        }

        /// <summary>
        /// Opens a panadapter on the tone of <see cref="PlaySdrTone"/>. Checks that the form shows
        /// the bins from the lowest frequency up, one point a pixel of the plot (its width less the
        /// 78-pixel margin), the tone (bin 8192 + 1600 of 16384) the highest point, at its
        /// frequency on the form's axis (kHz).
        /// </summary>
        private static void AssertToneAt300kHz(Func<IRecordStore, Form> open, Func<Form, Scope> scopeOf)
        {
            string iq = PlaySdrTone();
            try
            {
                using (var watcher = new ModalWatcher())
                using (var form = open((IRecordStore)new RadioAt("14074000").GetTransparentProxy()))
                {
                    var scope = scopeOf(form);
                    double[] spectrum = ShownChannel(form, scope, 0);

                    Assert.Equal(scope.Width - 78, spectrum.Length);
                    int peak = Array.IndexOf(spectrum, spectrum.Max());
                    Assert.InRange(peak, spectrum.Length * 9792 / 16384 - 1, spectrum.Length * 9792 / 16384 + 1);
                    double min = scope.XAxis.Min.Tick.Value, max = ((AxisValue)scope.XAxis.Max).Tick.Value;
                    Assert.Equal(3072, max - min, 3);
                    double perPoint = (max - min) / spectrum.Length;
                    Assert.InRange(min + (peak + 0.5) * perPoint - (min + max) / 2, 300 - perPoint, 300 + perPoint);
                    Assert.Empty(watcher.Messages);
                    form.Close();
                }
            }
            finally
            {
                StopSdrTone(iq);
            }
        }

        /// <summary>
        /// The panadapter on a 48 kHz sound card (4096 bins, fewer than the SDR's 16384) that
        /// captures a tone of half full scale.
        /// </summary>
        [Fact]
        public void ThePanadapterShowsAToneFromA48kHzSoundCard()
        {
            string wav = MakeTone(48000, 6000, 0.5);
            Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", wav);
            Settings.Default.K3Scope = "Sound card";
            Settings.Default.KX3ScopeSamplingRate = 48000;
            Settings.Default.ASIODeviceName = "Stand-in audio capture";
            Settings.Default.ConnectionType = "Serial";
            try
            {
                using (var watcher = new ModalWatcher())
                using (var form = new SpectrumForm((IRecordStore)new RadioAt("14074000").GetTransparentProxy()))
                {
                    double[] spectrum = ShownChannel(form, form.PlotScope, 0);

                    Assert.NotEmpty(spectrum);
                    Assert.True(spectrum.Max() > 60);
                    form.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AUDIOLAB_STANDIN_WAV", null);
                File.Delete(wav);
            }
        }

        /// <summary>
        /// The band-edge markers stand at the edges the settings keep ("low|high", with a decimal
        /// point) when the user's locale writes numbers with a decimal comma, as German does.
        /// </summary>
        [Fact]
        public void UnderADecimalCommaLocaleTheBandEdgeMarkersStandAtTheStoredEdges()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            string edges = Settings.Default.BandEdge20m;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Settings.Default.BandEdge20m = "14.0|14.35";
            try
            {
                using (var form = new SpectrumForm((IRecordStore)new RadioAt("14074000").GetTransparentProxy()))
                {
                    form.BandKey = "14MHz";
                    form.UpdateBandMarkers();

                    var markers = form.PlotScope.MarkerGroups[0].Markers;
                    Assert.Equal(14.0, markers[1].Position.X, 6);
                    Assert.Equal(14.35, markers[0].Position.X, 6);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Settings.Default.BandEdge20m = edges;
            }
        }

        [Fact]
        public void ThePanadaptersShowAnIqToneAsAPeakAtItsFrequency()
        {
            AssertToneAt300kHz(radio => new SpectrumForm(radio), form => ((SpectrumForm)form).PlotScope);
            AssertToneAt300kHz(radio => new ScopeForm(radio), form => ((ScopeForm)form).SpectrumScope);
        }

        /// <summary>
        /// The panadapter as MainForm9's spectrum menu item opens it, on the stand-in radio (which
        /// MainForm9 has read at 14.074 MHz) and the SDR tone.
        /// </summary>
        private static void OnThePanadapter(Action<SpectrumForm, StandInRadio, MainForm3> check)
        {
            string iq = PlaySdrTone();
            try
            {
                using (var radio = new StandInRadio("0570"))
                using (var link = radio.OpenLink())
                using (var window = new MainForm9(link))
                {
                    MainForm9.faFrequency = "014074000";
                    Field<ToolStripMenuItem>(window, "GaugeTextItem").PerformClick();
                    using (var form = Field<SpectrumForm>(window, "scopeForm"))
                    {
                        Application.DoEvents();
                        check(form, radio, link);
                        form.Close();
                    }
                }
            }
            finally
            {
                StopSdrTone(iq);
            }
        }

        [Fact]
        public void AClickOnThePlotTunesTheRadioToTheFrequencyUnderThePointer()
        {
            OnThePanadapter((form, radio, link) =>
            {
                // The plot area starts 56 pixels in and is 80 pixels narrower than the scope;
                // three quarters across it is three quarters up the shown span (kHz).
                var scope = form.PlotScope;
                Cursor.Position = scope.PointToScreen(new System.Drawing.Point(56 + (scope.Width - 80) * 3 / 4, scope.Height / 2));
                Raise(scope, "OnClick", EventArgs.Empty);

                double khz = scope.XAxis.Zooming.Min + (scope.XAxis.Zooming.Max - scope.XAxis.Zooming.Min) * 3 / 4;
                Assert.Contains("SF3" + ((long)(khz * 1000)).ToString("D9") + ";", radio.ReceivedThrough(link));
            });
        }

        [Fact]
        public void ThePanAndZoomButtonsSetThePlotsMode()
        {
            OnThePanadapter((form, radio, link) =>
            {
                Field<Button>(form, "calibrateButton").PerformClick();
                Assert.Equal(DisplayNavigateMode.Navigate, form.PlotScope.NavigateMode);
                Field<Button>(form, "firstToolButton").PerformClick();
                Assert.Equal(DisplayNavigateMode.Zoom, form.PlotScope.NavigateMode);
            });
        }

        [Fact]
        public void RestingThePointerOnThePlotTunesTheReceiverItsCursorButtonChose()
        {
            OnThePanadapter((form, radio, link) =>
            {
                // The hover reads the plot area from 55 pixels in (the click from 56): three
                // quarters across it is three quarters up the span. Open chooses VFO B (SM51),
                // Close VFO A again (SF3).
                var scope = form.PlotScope;
                Cursor.Position = scope.PointToScreen(new System.Drawing.Point(55 + (scope.Width - 80) * 3 / 4, scope.Height / 2));
                string hz = ((long)((scope.XAxis.Zooming.Min + (scope.XAxis.Zooming.Max - scope.XAxis.Zooming.Min) * 3 / 4) * 1000)).ToString("D9");
                Field<Button>(form, "OpenButton").PerformClick();
                Raise(scope, "OnMouseHover", EventArgs.Empty);
                Assert.Contains("SM51" + hz + ";", radio.ReceivedThrough(link));

                Field<Button>(form, "CloseButton").PerformClick();
                Raise(scope, "OnMouseHover", EventArgs.Empty);
                Assert.Contains("SF3" + hz + ";", radio.ReceivedThrough(link));
            });
        }

        [Fact]
        public void TheStepItemsStoreTheStepAndOpeningThePlotMenuChecksTheSavedOne()
        {
            OnThePanadapter((form, radio, link) =>
            {
                // The steps of 1, 10, 50, 100, 500, 1000 and 10000 Hz, in the order their items
                // are checked; the window's mode text is still empty, which the fallback's voice
                // modes match.
                var steps = new[] { "saveMenuItem", "loadMenuItem", "exportMenuItem", "printMenuItem", "step500MenuItem", "exitMenuItem", "optionsMenuItem" }
                    .Select(name => Field<ToolStripMenuItem>(form, name)).ToArray();
                steps[1].PerformClick();
                Assert.Equal(10, Settings.Default.TuneIncrementVoice);
                Assert.Equal(new[] { steps[1] }, steps.Where(item => item.Checked));

                Settings.Default.TuneIncrementVoice = 10000;
                var menu = Field<ContextMenuStrip>(form, "contextMenu");
                menu.Show(form.PlotScope, System.Drawing.Point.Empty);
                menu.Close();
                Assert.Equal(new[] { steps[6] }, steps.Where(item => item.Checked));
            });
        }

        [Fact]
        public void WithSpaceBarTransmitOnTheSpaceBarSwitchesTheMicrophoneToTransmit()
        {
            Settings.Default.SpaceBarTransmit = true;
            try
            {
                OnThePanadapter((form, radio, link) =>
                {
                    Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Space));
                    Assert.Contains("SwitchMicPTT;", radio.ReceivedThrough(link));
                });
            }
            finally
            {
                Settings.Default.SpaceBarTransmit = false;
            }
        }

        [Fact]
        public void TheOptionsButtonOpensOneOptionsWindow()
        {
            OnThePanadapter((form, radio, link) =>
            {
                var options = Field<Button>(form, "menuButton");
                options.PerformClick();
                options.PerformClick();

                var opened = Assert.Single(Application.OpenForms.OfType<ConfigurationForm2>());
                opened.Close();
            });
        }

        /// <summary>
        /// Starts stubs/lanradio/lan_standin.py on its own loopback address and points the
        /// settings at it.
        /// </summary>
        private sealed class StandInServer : IDisposable
        {
            public const string Address = "127.0.0.2";
            private readonly Process process;

            public string LogFile { get; } = Path.Combine(Path.GetTempPath(), "lan-" + Guid.NewGuid().ToString("N") + ".log");

            public StandInServer()
            {
                Settings.Default.ScuControlPort = "51000";
                Settings.Default.ScuCatPort = "51001";
                Settings.Default.ScuAudioPort = "51002";
                Settings.Default.ScuScopePort = "51003";
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "RadioControl.csproj")))
                    dir = Path.GetDirectoryName(dir);
                string script = Path.Combine(dir, "stubs", "lanradio", "lan_standin.py");
                process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --address {Address} --ports 51000 51001 51002 51003 --user op --password secret --log \"{LogFile}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit();
                File.Delete(LogFile);
            }
        }

        [Fact]
        public async Task TransmitStateLogsInAndPassesACatCommand()
        {
            using (var server = new StandInServer())
            {
                var answer = new TaskCompletionSource<string>();
                EventHandler<CommandEventArgs> onCommand = (sender, e) => answer.TrySetResult(e.Command);
                TransmitState.CommandReceived += onCommand;
                try
                {
                    await TransmitState.ConnectAsync(StandInServer.Address, "op", "secret");
                    Assert.Equal(SignalLevel.Option2, TransmitState.CurrentState);

                    TransmitState.SendCommand("FA00014074000;FA;");

                    Assert.Same(answer.Task, await Task.WhenAny(answer.Task, Task.Delay(5000)));
                    Assert.Equal("FA00014074000;", answer.Task.Result);
                    Assert.Equal(new[] { "FA00014074000;", "FA;" }, File.ReadAllLines(server.LogFile));
                }
                finally
                {
                    TransmitState.CommandReceived -= onCommand;
                    await TransmitState.DisconnectAsync();
                }
                Assert.Equal(SignalLevel.Option0, TransmitState.CurrentState);
                Assert.Throws<InvalidOperationException>(() => TransmitState.SendCommand("FA;"));
            }
        }

        [Fact]
        public void TheMainWindowPlaysTheNetworkedRadiosAudio()
        {
            using (var server = new StandInServer())
            using (var link = new MainForm3())
            {
                Settings.Default.SculanIPAddress = StandInServer.Address;
                Settings.Default.SculanUserID = "op";
                Settings.Default.SculanPassword = "secret";
                try
                {
                    Assert.True(Task.Run(() => link.RunStartupAsync()).Wait(30000));
                    var output = Assert.IsType<StandIns.StandInWavePlayer>(link.AudioOutput);
                    for (int i = 0; i < 30 && output.BytesPlayed == 0; i++)
                        Thread.Sleep(100);

                    Assert.True(link.isAudioStreaming);
                    Assert.Equal(PlaybackState.Playing, output.PlaybackState);
                    Assert.True(output.BytesPlayed > 0);
                }
                finally
                {
                    Task.Run(() => TransmitState.DisconnectAsync()).Wait();
                }
            }
        }
    }
}
