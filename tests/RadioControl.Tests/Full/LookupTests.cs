using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class LookupTests
    {
        private const string Found = "<Response><Licenses><fccId>0004411223</fccId></Licenses></Response>";
        private const string Detail = "<Response><Licenses><fccId>0004411223</fccId></Licenses><Licensee><licenseeFirstName>Ann</licenseeFirstName><licenseeMI>Q</licenseeMI><licenseeLastName>Smith</licenseeLastName><city>Boston</city><state>MA</state><operatorClassCode>E</operatorClassCode></Licensee></Response>";
        private const string NoneFound = "<Response><Licenses><numOfResults>0</numOfResults></Licenses></Response>";

        [Fact]
        public void ACallIsLookedUpThroughTheStandIn()
        {
            using (new LookupStandIn(("K1ABC", Found), ("0004411223", Detail)))
            {
                Settings.Default.OperatorCallsign = "W1AW";
                string[] fields = new CallsignClient().LookupCallsign("K1ABC", "", "", "");

                Assert.Equal("Ann", fields[0]);
                Assert.Equal("Q.Smith", fields[2]);
                Assert.Equal("Boston", fields[5]);
                Assert.Equal("MA", fields[6]);
                Assert.Equal("", fields[7]);
                Assert.Equal("null", fields[9]);
                Assert.Equal("Technician+", fields[11]);
                Assert.Equal("W1AW", fields[14]);
                Assert.Equal("0004411223", fields[15]);
            }
        }

        [Fact]
        public void ALookupWithoutALicenceGivesTheCountOrNotFound()
        {
            using (new LookupStandIn(("K9NONE", NoneFound)))
            {
                Assert.Equal("0", new CallsignClient().LookupCallsign("K9NONE", "", "", "")[13]);
                Assert.Equal("License Not Found", new CallsignClient().LookupCallsign("", "", "", "")[13]);
            }
        }

        [Fact]
        public void TheTerminalLooksUpTheTypedCallAndRefusesAnEmptyOne()
        {
            using (new LookupStandIn(("K1ABC", Found), ("0004411223", Detail)))
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (var watcher = new ModalWatcher())
            {
                Settings.Default.TerminalMessageFileName = "";
                Settings.Default.WKConnected = false;
                Settings.Default.LogOpen = false;
                var terminal = new TerminalForm(window);
                try
                {
                    terminal.Show();
                    var box = Reflected.Field<TextBox>(terminal, "CallsignBox");
                    var lookup = Reflected.Field<Button>(terminal, "LookupButton");
                    box.Text = "";
                    lookup.PerformClick();
                    Assert.Equal("", terminal.ApiKey);
                    Assert.Contains(watcher.Messages, m => m.Contains("QRZ Username"));

                    // The licence id of the call's licence comes back through the stand-in.
                    box.Text = "K1ABC";
                    lookup.PerformClick();
                    Assert.Equal("0004411223", terminal.ApiKey);
                }
                finally
                {
                    terminal.Close();
                }
            }
        }

        private sealed class LookupStandIn : IDisposable
        {
            private readonly Process process;
            private readonly List<string> files = new List<string>();
            private readonly string host = Settings.Default.CallsignLookupHost;

            public LookupStandIn(params (string value, string xml)[] answers)
            {
                string args = string.Join(" ", answers.Select(a =>
                {
                    string file = Path.GetTempFileName();
                    File.WriteAllText(file, a.xml);
                    files.Add(file);
                    return $"--answer \"{a.value}\" \"{file}\"";
                }));
                string script = Path.Combine(LogbookTests.RepoRoot(), "stubs", "web", "lookup_standin.py");
                process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true });
                Settings.Default.CallsignLookupHost = "http://127.0.0.1:" + process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                Settings.Default.CallsignLookupHost = host;
                process.Kill();
                process.WaitForExit();
                files.ForEach(File.Delete);
            }
        }
    }
}
