using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The CW terminal and the keyer behind it, on the radio window MainForm4 over the link to the
    /// stand-in radio, with stubs/keyer/keyer_standin.py as the keyer.
    /// </summary>
    public class TerminalTests
    {
        private sealed class StandInKeyer : IDisposable
        {
            private readonly Process process;

            public string PortName { get; }
            private string LogFile { get; }

            public StandInKeyer()
            {
                string dir = Path.Combine(Path.GetTempPath(), "keyer-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                PortName = Path.Combine(dir, "tty");
                LogFile = Path.Combine(dir, "text.log");
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "RadioControl.csproj")))
                    root = Path.GetDirectoryName(root);
                process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(root, "stubs", "keyer", "keyer_standin.py")}\" \"{PortName}\" --log \"{LogFile}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                process.StandardOutput.ReadLine();
            }

            /// <summary>All the text the keyer was given, in order.</summary>
            public string Received() => File.Exists(LogFile) ? File.ReadAllText(LogFile).Replace("\n", "") : "";

            public void Dispose()
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// The settings a terminal starts from: no message file, no keyer connected at the last
        /// close, no log window, and the logger endpoint on this machine.
        /// </summary>
        private static void TerminalSettings(string messageFile = "")
        {
            Settings.Default.TerminalMessageFileName = messageFile;
            Settings.Default.AssignTerminalFileToMode = false;
            Settings.Default.WKConnected = false;
            Settings.Default.LogOpen = false;
            Settings.Default.DXKeeperIP = "127.0.0.1";
            Settings.Default.DXKeeperPort = "0";
        }

        private static bool WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void TypedTextGoesToTheKeyerAndItsEchoIsStruckOut()
        {
            using (var radio = new StandInRadio("0570"))
            using (var keyer = new StandInKeyer())
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                TerminalSettings();
                Settings.Default.WKComport = keyer.PortName;
                var terminal = new TerminalForm(window);
                try
                {
                    terminal.Show();
                    Application.DoEvents();
                    CheckBox keyerBox = Reflected.Field<CheckBox>(terminal, "AutoRecord");
                    typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(keyerBox, new object[] { EventArgs.Empty });
                    Assert.True(terminal.IsVerbose);
                    Reflected.Field<Button>(terminal, "connectButton").PerformClick();

                    RichTextBox log = Reflected.Field<RichTextBox>(terminal, "logBox");
                    MethodInfo keyPress = typeof(TerminalForm).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(KeyPressEventArgs) }, null);
                    foreach (char c in "cq!")
                        keyPress.Invoke(terminal, new object[] { log, new KeyPressEventArgs(c) });

                    // "!" is one of the characters the keyer is never given.
                    Assert.Equal("CQ", log.Text);
                    Assert.True(WaitFor(() => keyer.Received() == "CQ"), keyer.Received());
                    Assert.True(WaitFor(() => { log.Select(0, 2); return log.SelectionFont != null && log.SelectionFont.Strikeout; }));
                }
                finally
                {
                    // Closing, not only disposing, stops the terminal's keyer poll.
                    terminal.Close();
                }
            }
        }

        [Fact]
        public void TheKeyerOpensReportsItsSpeedPotAndKeysText()
        {
            using (var keyer = new StandInKeyer())
            {
                Settings.Default.WKComport = keyer.PortName;
                CwKeyer cw = InstanceHolder.Instance;
                Assert.True(cw.Connect());
                // The answers to the second open and to the status read are dropped.
                System.Threading.Thread.Sleep(200);
                cw.ClearInput();
                Assert.Equal(128 + 10, cw.ReadSpeedPot());
                cw.SendText("TEST");
                Assert.True(WaitFor(() => keyer.Received() == "TEST"));
                cw.Disconnect();
                Assert.Equal(0, cw.ReadSpeedPot());
            }
        }

        [Fact]
        public void MessagesSavedInTheEditorAreTheTerminalsButtonsWhenItOpens()
        {
            string file = Path.Combine(Path.GetTempPath(), "messages-" + Guid.NewGuid().ToString("N") + ".xml");
            TerminalSettings(file);
            using (new ModalWatcher())
            using (var editor = new MessageEditorForm())
            {
                editor.Show();
                Reflected.Field<TextBox>(editor, "prefixTextBox1").Text = "CQ";
                Reflected.Field<TextBox>(editor, "appendedTextBox1").Text = "CQ CQ DE";
                Reflected.Field<Button>(editor, "saveButton").PerformClick();
            }
            Assert.True(File.Exists(file));

            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                var terminal = new TerminalForm(window);
                terminal.Show();
                Application.DoEvents();
                Button f1 = Reflected.Field<Button>(terminal, "f1Button");
                string label = f1.Text, message = Reflected.Field<ToolTip>(terminal, "toolTip").GetToolTip(f1);
                terminal.Close();
                Assert.Equal("CQ", label);
                Assert.Equal("CQ CQ DE", message);
            }
        }

        [Fact]
        public void AMessageWithALineBreakReadsBackAsSaved()
        {
            string file = Path.Combine(Path.GetTempPath(), "messages-" + Guid.NewGuid().ToString("N") + ".xml");
            TerminalSettings(file);
            using (new ModalWatcher())
            {
                using (var editor = new MessageEditorForm())
                {
                    editor.Show();
                    Reflected.Field<TextBox>(editor, "appendedTextBox1").Text = "CQ CQ\r\nDE";
                    Reflected.Field<Button>(editor, "saveButton").PerformClick();
                }
                using (var editor = new MessageEditorForm())
                {
                    editor.Show();
                    Assert.Equal("CQ CQ\r\nDE", Reflected.Field<TextBox>(editor, "appendedTextBox1").Text);
                }
            }
        }

        /// <summary>
        /// The radio window that opens the terminal hands it the call of each spot it tunes to
        /// (its StatusChanged, joined to OnCopyRequested): the call lands in the call box.
        /// </summary>
        [Fact]
        public void ASpotTunedInTheRadioWindowPutsItsCallInTheTerminal()
        {
            TerminalSettings();
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Reflected.Field<ToolStripMenuItem>(window, "FilterMenuItem3").PerformClick();
                var terminal = Reflected.Field<TerminalForm>(window, "ImportForm");
                try
                {
                    window.ImportRecord("7074", "DL1ABC", "FT8");
                    Assert.Equal("DL1ABC", Reflected.Field<TextBox>(terminal, "CallsignBox").Text);
                }
                finally
                {
                    terminal.Close();
                }
            }
        }

        /// <summary>
        /// A message button's text is expanded before it is keyed, and every placeholder the
        /// expansion looks for is a hidden text: the first replacement of an empty text throws, so
        /// nothing is shown or keyed. The first button swallows the error; the others pass it on.
        /// </summary>
        [Fact]
        public void AMessageButtonStopsAtItsFirstHiddenPlaceholder()
        {
            TerminalSettings();
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                var terminal = new TerminalForm(window);
                try
                {
                    terminal.Show();
                    string[,] messages = Reflected.Field<string[,]>(terminal, "buttonTips");
                    messages[0, 1] = "CQ CQ DE";
                    messages[1, 1] = "CQ CQ DE";
                    Reflected.Field<Button>(terminal, "f1Button").PerformClick();
                    ArgumentException error = Assert.Throws<ArgumentException>(() => Reflected.Field<Button>(terminal, "f2Button").PerformClick());
                    Assert.Equal("oldValue", error.ParamName);
                    Assert.Equal("", Reflected.Field<RichTextBox>(terminal, "logBox").Text);
                }
                finally
                {
                    terminal.Close();
                }
            }
        }
    }
}
