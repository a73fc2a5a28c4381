/*
 * Runs a background feed of DX spots for the form. RunClusterWorker first downloads account data
 * into accountInfo and a line list into callsignList. It then either logs into a telnet-style
 * cluster over TCP or subscribes to a ZeroMQ publisher, looping until the BackgroundWorker is
 * cancelled. ParseSpotLine turns cluster lines into JSON and stores the result in latestMessage;
 * the worker then copies two fields from latestMessage into lastCommand and messagePayload and
 * calls RefreshLogEntries. The worker loop and the parser share fields such as lookupResponse,
 * latestMessage and IsFixedWidthFormat, so the order in which they are assigned matters.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using ElmeLix.Properties;
using Newtonsoft.Json;
using ZeroMQ;

namespace RadioControl
{
    public partial class MainForm2 : Form, ICommandEncoder
    {
        /// <summary>
        /// Worker body. Every early return ends the feed for this run, and cancellation is checked
        /// only inside the two receive loops.
        /// </summary>
        void RunClusterWorker(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker helperBW = sender as BackgroundWorker;
            using (var wc = new System.Net.WebClient())
            {
                // Password is percent-encoded before it goes into the query string; the other
                // parts are appended as they stand.
                var loc = Uri.EscapeDataString(Password);
                try
                {
                    // This sets the protocol on the process-wide ServicePointManager, so it
                    // applies to every later request in the process, not just this one.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    lookupResponse = wc.DownloadString(EmbeddedStrings.ReadString(15395) + ClientName + EmbeddedStrings.ReadString(15484) + UserKey + EmbeddedStrings.ReadString(15495) + DeviceId + EmbeddedStrings.ReadString(15510) + loc);
                    // The ZeroMQ loop later uses accountInfo to filter messages; if parsing fails
                    // here, the worker never reaches that loop.
                    accountInfo = JObject.Parse(lookupResponse);
                }
                catch (Exception ex)
                {
                    // lookupResponse is a field, so after a failed download it keeps whatever was
                    // last assigned to it, including a value from an earlier run or from
                    // ParseSpotLine. Null means nothing has been stored yet. When the download
                    // succeeds but parsing fails, the server text is matched against the embedded
                    // markers below.
                    if (lookupResponse == null)
                    {
                        ShowMessage(EmbeddedStrings.ReadString(15531));
                        Settings.Default.clFirstRun = true;
                        Settings.Default.Save();
                        return;
                    }
                    else if (lookupResponse.Contains(EmbeddedStrings.ReadString(15646)))
                    {
                        // This branch and the next do the same thing: they clear the stored and
                        // in-memory credentials. The Save after the chain persists the cleared
                        // settings.
                        ShowMessage(EmbeddedStrings.ReadString(15661));
                        Settings.Default.clUserid = "";
                        Settings.Default.clPassword = "";
                        Settings.Default.clEmail = "";
                        ClientName = "";
                        Password = "";
                        DeviceId = "";
                    }
                    else if (lookupResponse.Contains(EmbeddedStrings.ReadString(15949)))
                    {
                        ShowMessage(EmbeddedStrings.ReadString(15661));
                        Settings.Default.clUserid = "";
                        Settings.Default.clPassword = "";
                        Settings.Default.clEmail = "";
                        ClientName = "";
                        Password = "";
                        DeviceId = "";
                    }
                    else if (lookupResponse.Contains(EmbeddedStrings.ReadString(15966)))
                    {
                        ShowMessage(EmbeddedStrings.ReadString(15971));
                    }
                    else
                    {
                        // Failures that match no marker append the exception message and stack
                        // trace to a file under the common application data folder;
                        // FileMode.Append creates the file if it is missing.
                        string mydocpath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        using (System.IO.FileStream fs = System.IO.File.Open(mydocpath + EmbeddedStrings.ReadString(16153), System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs);
                            m_streamWriter.WriteLine(EmbeddedStrings.ReadString(16204) + ex.Message + ex.StackTrace);
                            m_streamWriter.Close();
                        }
                        ShowMessage(EmbeddedStrings.ReadString(16235));
                    }
                    // Every failure path except the null case reaches here. Both set clFirstRun
                    // and save before leaving, so the next start is treated as a first run.
                    Settings.Default.clFirstRun = true;
                    Settings.Default.Save();
                    return;
                }
            }

            using (var wc = new System.Net.WebClient())
            {
                try
                {
                    string result2;
                    string line = "";
                    // Each line of the downloaded text becomes a key in callsignList with an empty
                    // value.
                    result2 = wc.DownloadString(EmbeddedStrings.ReadString(16475));
                    var sr = new System.IO.StringReader(result2);
                    while (line != null)
                    {
                        // The per-line catch swallows errors from Add, so one rejected line does
                        // not stop the rest; ReadLine returning null ends the loop.
                        try
                        {
                            line = sr.ReadLine();
                            if (line != null)
                            {
                                callsignList.Add(line, "");
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure here only shows a message; the worker continues to the feed with
                    // whatever was added so far.
                    ShowMessage(EmbeddedStrings.ReadString(16548));
                }
            }

            // Either cluster setting selects the TCP path; with neither set, the ZeroMQ path below
            // is used.
            if (Settings.Default.clUseDXCluster || Settings.Default.clUseCustomCluster)
            {
                clusterClient = new System.Net.Sockets.TcpClient();
                if (Settings.Default.clUseCustomCluster)
                {
                    // Up to four connect attempts are made, with a 3-second sleep after each
                    // failure; setting count to 4 on success exits the loop. Comment is used as
                    // the host name here.
                    int count = 0;
                    bool tcpoutcome = false;
                    while (count < 4)
                    {
                        try
                        {
                            clusterClient.Connect(Comment, System.Convert.ToInt32(CustomClusterPort));
                            tcpoutcome = true;
                            count = 4;
                        }
                        catch (Exception)
                        {
                            System.Threading.Thread.Sleep(3000);
                            count = count + 1;
                            tcpoutcome = false;
                        }
                    }
                    if (tcpoutcome == false)
                    {
                        ShowMessage(EmbeddedStrings.ReadString(16631));
                        return;
                    }
                }
                else
                {
                    int count = 0;
                    bool tcpoutcome = false;
                    while (count < 4)
                    {
                        try
                        {
                            // When the embedded marker is found, ClusterHost is split at the first
                            // colon: for "host:7300", li is 4 and llast is 9, so the port text is
                            // Substring(5, 4) = "7300". Otherwise port 23 is used. A host with no
                            // colon gives IndexOf -1 and an exception, which counts as a failed
                            // attempt.
                            if (ClusterHost.Contains(EmbeddedStrings.ReadString(11169)))
                            {
                                int li = ClusterHost.IndexOf(':');
                                int llast = ClusterHost.Length;
                                ClusterPortText = ClusterHost.Substring(li + 1, llast - li - 1);
                                string clHostx = ClusterHost.Substring(0, ClusterHost.IndexOf(':'));
                                int clPortx = System.Convert.ToInt32(ClusterPortText);
                                clusterClient.Connect(clHostx, clPortx);
                                tcpoutcome = true;
                                count = 4;
                            }
                            else
                            {
                                clusterClient.Connect(ClusterHost, 23);
                                tcpoutcome = true;
                                count = 4;
                            }
                        }
                        catch (Exception)
                        {
                            System.Threading.Thread.Sleep(3000);
                            count = count + 1;
                            tcpoutcome = false;
                        }
                    }
                    if (tcpoutcome == false)
                    {
                        ShowMessage(EmbeddedStrings.ReadString(16631));
                        return;
                    }
                }

                // Login phase: read for up to 20 seconds, accumulating text in buffer until a
                // prompt is recognised.
                clusterStream = clusterClient.GetStream();
                byte[] buf = new byte[4096];
                StringBuilder buffer = new StringBuilder();
                DateTime timeoutwait = DateTime.UtcNow.AddSeconds(20);
                bool loggedin = false;
                bool sessionready = false;
                DateTime laston = DateTime.UtcNow;
                string inLine = "";

                // A one-second read timeout makes Read throw IOException during silence. That is
                // treated as zero bytes, so the loop can recheck the deadline and the quiet-time
                // rule.
                clusterStream.ReadTimeout = 1000;

                while (DateTime.UtcNow < timeoutwait)
                {
                    int read = 0;
                    try
                    {
                        read = clusterStream.Read(buf, 0, buf.Length);
                    }
                    catch (IOException)
                    {
                        read = 0;
                    }

                    if (read > 0)
                    {
                        buffer.Append(System.Text.Encoding.ASCII.GetString(buf, 0, read));
                    }

                    string text = buffer.ToString();

                    // Prompt matching is case-insensitive against the whole buffer, and happens
                    // only before the callsign has been sent.
                    bool isLoginPrompt =
                        !loggedin &&
                        (text.IndexOf(EmbeddedStrings.ReadString(16919), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(16950), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(16963), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(16982), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(16999), StringComparison.OrdinalIgnoreCase) >= 0);

                    if (isLoginPrompt)
                    {
                        // Sends Callsign plus an embedded suffix, then clears the buffer so the
                        // same prompt text is not matched again.
                        var ab = System.Text.Encoding.ASCII.GetBytes(Callsign + EmbeddedStrings.ReadString(17024));
                        clusterStream.Write(ab, 0, ab.Length);
                        clusterStream.Flush();

                        loggedin = true;
                        laston = DateTime.UtcNow;
                        buffer.Clear();
                        continue;
                    }

                    // A password prompt after the callsign was sent ends the login loop with
                    // sessionready still false, which leads to the failure message.
                    bool passwordPrompt =
                        loggedin &&
                        (text.IndexOf(EmbeddedStrings.ReadString(15646), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(17029), StringComparison.OrdinalIgnoreCase) >= 0 ||
                         text.IndexOf(EmbeddedStrings.ReadString(17052), StringComparison.OrdinalIgnoreCase) >= 0);

                    if (passwordPrompt)
                    {
                        break;
                    }

                    if (loggedin)
                    {
                        // Removing the callsign first means characters inside the callsign itself
                        // cannot satisfy the ready markers. One marker is compared
                        // case-sensitively through Contains.
                        string mypasscleaned = text.Replace(Callsign, "");

                        bool readyText =
                            mypasscleaned.IndexOf(EmbeddedStrings.ReadString(17071), StringComparison.OrdinalIgnoreCase) >= 0 ||
                            mypasscleaned.Contains(EmbeddedStrings.ReadString(17078)) ||
                            mypasscleaned.IndexOf(EmbeddedStrings.ReadString(17081), StringComparison.OrdinalIgnoreCase) >= 0 ||
                            mypasscleaned.IndexOf(EmbeddedStrings.ReadString(17092), StringComparison.OrdinalIgnoreCase) >= 0 ||
                            mypasscleaned.IndexOf(EmbeddedStrings.ReadString(17103), StringComparison.OrdinalIgnoreCase) >= 0;

                        if (readyText)
                        {
                            sessionready = true;
                            break;
                        }

                        // If nothing arrived on this pass and more than 4 seconds have passed
                        // since the callsign was sent, the session is assumed ready even without a
                        // marker.
                        if (read == 0 && (DateTime.UtcNow - laston).TotalSeconds > 4)
                        {
                            sessionready = true;
                            break;
                        }
                    }
                }

                if (!sessionready)
                {
                    // The message depends on whether the callsign was sent; both variants get the
                    // same embedded suffix. The client is then closed and the worker returns.
                    string msg = loggedin
                        ? EmbeddedStrings.ReadString(17252)
                        : EmbeddedStrings.ReadString(17118);

                    ShowMessage(msg + EmbeddedStrings.ReadString(17396));

                    try
                    {
                        clusterClient.Close();
                    }
                    catch
                    {
                    }

                    return;
                }

                clusterStream.Flush();

                // An embedded command is sent once the session is ready; the same command is sent
                // again when IsDirty is handled below.
                byte[] buf2 = System.Text.Encoding.ASCII.GetBytes(EmbeddedStrings.ReadString(17453));
                clusterStream.Write(buf2, 0, buf2.Length);
                clusterStream.Flush();

                // With a 5-second timeout, a silent server makes ReadLine raise IOException, which
                // is treated as no line, so cancellation is rechecked at least that often.
                clusterStream.ReadTimeout = 5000;

                StreamReader sr = new StreamReader(clusterStream);

                while (!helperBW.CancellationPending)
                {
                    // While IsPaused is true no line is read, so incoming text waits in the
                    // socket.
                    if (!IsPaused)
                    {
                        inLine = "";
                        try
                        {
                            inLine = sr.ReadLine();
                            if (inLine == null)
                            {
                                // End of stream: the server closed the connection.
                                break;
                            }
                        }
                        catch (IOException)
                        {
                            inLine = null;
                        }

                        if (inLine != null)
                        {
                            try
                            {
                                // Lines with this marker are already in the layout that
                                // ParseSpotLine reads directly.
                                if (inLine.Contains(EmbeddedStrings.ReadString(17507)))
                                {
                                    if (!IsDirty)
                                    {
                                        // ParseSpotLine sets latestMessage, so the two reads that
                                        // follow pick up the fields of the spot just parsed.
                                        JObject jsontxt1 = ParseSpotLine(inLine);
                                        lastCommand = (string)latestMessage[EmbeddedStrings.ReadString(15206)];
                                        messagePayload = (string)latestMessage[EmbeddedStrings.ReadString(17520)];
                                        RefreshLogEntries();
                                    }
                                    else
                                    {
                                        // When IsDirty is set, the spot line is dropped, the flag
                                        // is cleared, the command is sent again and LogTable is
                                        // emptied.
                                        IsDirty = false;
                                        byte[] buf3 = System.Text.Encoding.ASCII.GetBytes(EmbeddedStrings.ReadString(17453));
                                        clusterStream.Write(buf3, 0, buf3.Length);
                                        LogTable.Rows.Clear();
                                    }
                                }
                                else if (inLine.Contains(EmbeddedStrings.ReadString(17529)) && inLine.Contains(EmbeddedStrings.ReadString(17078)) && !inLine.Contains(EmbeddedStrings.ReadString(17532)))
                                {
                                    // Lines matching this marker pair are parsed as fixed-width;
                                    // the flag is set only around the call.
                                    IsFixedWidthFormat = true;
                                    JObject jsontxt2 = ParseSpotLine(inLine);
                                    IsFixedWidthFormat = false;
                                    lastCommand = (string)latestMessage[EmbeddedStrings.ReadString(15206)];
                                    messagePayload = (string)latestMessage[EmbeddedStrings.ReadString(17520)];
                                    RefreshLogEntries();
                                }
                            }
                            catch (Exception)
                            {
                                // If ParseSpotLine throws, the reset after the call is skipped, so
                                // the flag is cleared here to keep the next line from being
                                // treated as fixed-width. Any parse error drops only that line.
                                IsFixedWidthFormat = false;
                            }
                        }
                    }
                }

                clusterClient.Close();
            }
            else
            {
                // This first subscription receives two messages and discards them, and its context
                // is torn down before the long-running subscription is opened.
                using (var context = ZmqContext.Create())
                {
                    using (var socket = context.CreateSocket(SocketType.SUB))
                    {
                        socket.SubscribeAll();
                        socket.Connect(EmbeddedStrings.ReadString(17543));
                        var response = socket.Receive(Encoding.UTF8);
                        response = socket.Receive(Encoding.UTF8);
                        socket.UnsubscribeAll();
                        socket.Close();
                        context.Terminate();
                        context.Dispose();
                    }
                }

                using (var context = ZmqContext.Create())
                {
                    using (var socket = context.CreateSocket(SocketType.SUB))
                    {
                        socket.SubscribeAll();
                        socket.Connect(EmbeddedStrings.ReadString(17543));
                        // Receive is called without a timeout, so cancellation is noticed only
                        // after a message arrives.
                        while (!helperBW.CancellationPending)
                        {
                            string message = socket.Receive(Encoding.UTF8);
                            // Empty messages are ignored. Any other message must be a JSON object,
                            // since a parse error is not caught in this method and ends the
                            // worker.
                            if (message != "")
                            {
                                latestMessage = JObject.Parse(message);
                                lastCommand = (string)latestMessage[EmbeddedStrings.ReadString(15206)];
                                messagePayload = (string)latestMessage[EmbeddedStrings.ReadString(17520)];
                                // A message triggers RefreshLogEntries only when accountInfo,
                                // downloaded at start, has a property named by the message's
                                // command field.
                                JProperty prop = accountInfo.Property(lastCommand);
                                if (prop != null)
                                {
                                    RefreshLogEntries();
                                }
                            }
                        }
                        socket.UnsubscribeAll();
                        socket.Close();
                        context.Terminate();
                        context.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally; no state is consulted.
        /// </summary>
        public bool IsReady()
        {
            return true;
        }

        /// <summary>
        /// Builds a DxSpot from a cluster line by fixed character offsets and returns it as a
        /// JObject, also storing it in latestMessage. A line too short for the offsets makes
        /// Substring throw; the callers catch that.
        /// </summary>
        private JObject ParseSpotLine(string incomingMessage)
        {
            // Fixed-width lines are first rewritten into the layout read below, and they need at
            // least 68 characters. Columns 0–8, 10–22, 22–39, 41–67 and 68 onward become mystring2
            // through mystring6, with mystring4 left untrimmed.
            if (IsFixedWidthFormat == true)
            {
                string mystring2 = incomingMessage.Substring(0, 8).Trim(' ');
                if (mystring2 == null)
                {
                    mystring2 = "";
                }
                string mystring3 = incomingMessage.Substring(10, 12).Trim(' ');
                if (mystring3 == null)
                {
                    mystring3 = "";
                }
                string mystring4 = incomingMessage.Substring(22, 17);
                if (mystring4 == null)
                {
                    mystring4 = "";
                }
                string mystring5 = incomingMessage.Substring(41, 26).Trim(' ');
                if (mystring5 == null)
                {
                    mystring5 = "";
                }
                string mystring6 = incomingMessage.Substring(68, incomingMessage.Length - 68).Trim('>');
                mystring6 = mystring6 + EmbeddedStrings.ReadString(11169);
                mystring6 = mystring6.Replace(EmbeddedStrings.ReadString(17529), "");
                // PadRight and PadLeft only pad and never truncate, so a field longer than its
                // width shifts every later column and the fixed offsets below read the wrong text.
                incomingMessage = EmbeddedStrings.ReadString(17507) + mystring6.PadRight(10, ' ') + mystring2.PadLeft(8, ' ') + EmbeddedStrings.ReadString(17588) + mystring3.PadRight(13, ' ') + mystring5.PadRight(31, ' ') + mystring4;
                if (incomingMessage == null)
                {
                    incomingMessage = "";
                }
            }
            var ia = new DxSpot();
            // The fixed offsets need at least 70 characters for Comment. The first colon must also
            // be at index 6 or later; otherwise the Spotter length is negative and Substring
            // throws.
            ia.Call = incomingMessage.Substring(26, 13).Trim();
            ia.Spotter = incomingMessage.Substring(6, incomingMessage.IndexOf(':') - 6);
            ia.Comment = incomingMessage.Substring(39, 31);
            ia.Freq = incomingMessage.Substring(16, 8).Trim();
            // In the embedded cluster mode, one embedded string in the frequency is replaced
            // before conversion; ToDecimal uses the current culture.
            if (clusterMode == EmbeddedStrings.ReadString(17593))
            {
                ia.Freq = ia.Freq.Replace(EmbeddedStrings.ReadString(17596), EmbeddedStrings.ReadString(17593));
            }

            // A non-numeric frequency throws FormatException here.
            decimal f = System.Convert.ToDecimal(ia.Freq);

            // Ranges are inclusive and checked in order; for example, 14025 lands in the
            // 14000–14350 branch. Values in the gaps, such as 2500, and anything above 52000 both
            // get the same final label.
            if (f >= 1800 && f <= 2000)
            {
                ia.Band = EmbeddedStrings.ReadString(17599);
            }
            else if (f >= 3500 && f <= 4000)
            {
                ia.Band = EmbeddedStrings.ReadString(17606);
            }
            else if (f >= 5100 && f <= 5450)
            {
                ia.Band = EmbeddedStrings.ReadString(17611);
            }
            else if (f >= 7000 && f <= 7300)
            {
                ia.Band = EmbeddedStrings.ReadString(17616);
            }
            else if (f >= 10100 && f <= 10150)
            {
                ia.Band = EmbeddedStrings.ReadString(17621);
            }
            else if (f >= 14000 && f <= 14350)
            {
                ia.Band = EmbeddedStrings.ReadString(17626);
            }
            else if (f >= 18068 && f <= 18168)
            {
                ia.Band = EmbeddedStrings.ReadString(17631);
            }
            else if (f >= 21000 && f <= 21450)
            {
                ia.Band = EmbeddedStrings.ReadString(17636);
            }
            else if (f >= 24890 && f <= 24990)
            {
                ia.Band = EmbeddedStrings.ReadString(17641);
            }
            else if (f >= 28000 && f <= 30000)
            {
                ia.Band = EmbeddedStrings.ReadString(17646);
            }
            else if (f >= 50000 && f <= 52000)
            {
                ia.Band = EmbeddedStrings.ReadString(17651);
            }
            else if (f > 52000)
            {
                ia.Band = EmbeddedStrings.ReadString(17654);
            }
            else
            {
                ia.Band = EmbeddedStrings.ReadString(17654);
            }

            // The lookup result overwrites the shared lookupResponse field that the startup code
            // also reads.
            lookupResponse = callsignLookup.LookupCallsign(ia.Call);
            callsignInfo = JObject.Parse(lookupResponse);
            // A missing key yields null for these properties rather than an exception.
            ia.DxccCode = (string)callsignInfo[EmbeddedStrings.ReadString(17657)];
            ia.Entity = (string)callsignInfo[EmbeddedStrings.ReadString(14401)];
            ia.Date = System.DateTime.UtcNow.ToString(EmbeddedStrings.ReadString(14754));
            // Serializing and reparsing turns the DxSpot into a JObject, which is both stored in
            // latestMessage and returned.
            string wx = JsonConvert.SerializeObject(ia);
            latestMessage = JObject.Parse(wx);
            return latestMessage;
        }
    }
}
