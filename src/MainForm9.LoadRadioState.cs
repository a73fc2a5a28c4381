/*
 * Reads the radio's current settings into the form at startup. It shows a splash form, sets up the
 * controls for the active mode, then sends a long series of queries over radioLink, one for each
 * setting. Most replies are checked for a marker string. A reply that matches is kept raw in a
 * form field and passed to a method that updates the matching control; a reply that does not match
 * leaves the field as it was, except for a few fields that fall back to a fixed default. One mode
 * value from the string table decides which rows are loaded, which controls are limited and which
 * queries are sent. Any exception ends the load in the catch block, which closes the splash,
 * restores opacity and volume for one connection type and, when the form is active, appends the
 * error and the last reply to a log file capped in size.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Runs on the calling thread from start to end: it shows forms, sets control properties
        /// directly and sends every query in a fixed order, each returning its reply before the
        /// next is sent. The fields filled here hold raw reply strings, apart from the few built
        /// from parts of a reply.
        /// </summary>
        private void LoadRadioState()
        {
            // Holds each reply in turn. It starts empty so that the log entry written in the catch
            // block has a value even when the failure comes before the first query; otherwise it
            // holds the last reply, or the part of it being parsed.
            string text = "";
            try
            {
                // When this setting is on, isLoaded is set first and the menu item's click is then
                // simulated, so its Click handlers run now with isLoaded already true.
                if (Settings.Default.AutoUpdateCheck)
                {
                    isLoaded = true;
                    GaugeScaleItem.PerformClick();
                }
                double red = 0.0;
                DetectModel();
                // The splash is shown, and DoEvents lets it paint before the long run of queries
                // blocks this thread; the 250 ms sleep keeps it on screen for at least that long.
                HelpForm = new SplashForm();
                HelpForm.Show();
                Application.DoEvents();
                Thread.Sleep(250);
                Settings.Default.Save();
                // Any mode other than the one read from the string table takes the short path:
                // controls and channels are set up only when ShowStatusBar is true. Otherwise
                // nothing is loaded here, and the queries below still run.
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    if (ShowStatusBar)
                    {
                        InitializeModelControls(ActiveMode);
                        LoadChannels(ActiveMode);
                        HelpForm.Close();
                    }
                }
                else
                {
                    // In the other mode several sliders get new limits and the listed buttons are
                    // disabled before the controls are built for that mode.
                    ColorSlider4.Minimum = 5;
                    ToneButton11.Text = EmbeddedStrings.ReadString(14729);
                    Key15Button.Enabled = false;
                    Key16Button.Enabled = false;
                    ColorSlider7.Minimum = 1;
                    ColorSlider9.Minimum = 0;
                    // A minimum of 0 and a maximum of 33 give the slider 34 values, and the wheel
                    // partitions are set to that same count.
                    ColorSlider9.Maximum = 33;
                    ColorSlider9.MouseWheelBarPartitions = 34;
                    SaveButton.Enabled = false;
                    ResetButton.Enabled = false;
                    StopButton.Enabled = false;
                    StartButton.Enabled = false;
                    OpenButton.Enabled = false;
                    InitializeModelControls(ActiveMode);
                    LoadAllRows(ActiveMode);
                    // Asks the radio for the value of each row by its key in column 0, and stores
                    // the reply with its first 8 characters removed in column 1. A reply shorter
                    // than 8 characters leaves the row's value as it was, as a missing reply does
                    // for the queries below, and the load goes on.
                    for (int i = 0; i < ChannelList.Rows.Count; i++)
                    {
                        // The query is a fixed prefix, the row key converted to a string and a
                        // fixed suffix. Example: a 12-character reply keeps its last 4 characters
                        // in column 1.
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(ChannelList.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            ChannelList.Rows[i][1] = text.Substring(8, text.Length - 8);
                    }
                    // FilterTable is read the same way, with the same prefix and suffix around
                    // each key. A table with no rows sends no queries.
                    for (int j = 0; j < FilterTable.Rows.Count; j++)
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(FilterTable.Rows[j][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            FilterTable.Rows[j][1] = text.Substring(8, text.Length - 8);
                    }
                }
                // RestartButton shows the saved setting text, and split mode is reset to off on
                // every load.
                RestartButton.Text = Settings.Default.ZinSpot;
                IsSplitMode = false;
                // Both shift fields get the same default before their query further down, so they
                // keep it if that reply lacks its marker.
                isIFShift = EmbeddedStrings.ReadString(51588);
                isIFSubShift = EmbeddedStrings.ReadString(51588);
                // From here most queries follow one pattern. The reply is tested with Contains, so
                // the marker may appear anywhere in it. Only a matching reply is stored and shown;
                // a missing or different reply keeps the field's old value.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                if (text.Contains(EmbeddedStrings.ReadString(51612)))
                {
                    oiOppositeBandInfo = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                if (text.Contains(EmbeddedStrings.ReadString(51626)))
                {
                    mdCached = text;
                    // mdMode takes the two characters at indices 2 and 3. A matching reply shorter
                    // than 4 characters throws here and ends the load in the catch block.
                    mdMode = text.Substring(2, 2);
                    UpdateToneButtons(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                if (text.Contains(EmbeddedStrings.ReadString(40213)))
                {
                    txSet = text;
                    // Only the single character at index 2 goes to the indicator; txSet keeps the
                    // whole reply.
                    UpdateStatusIndicator(text.Substring(2, 1));
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
                if (text.Contains(EmbeddedStrings.ReadString(51645)))
                {
                    UpdateStatusLabel2(text);
                    AntennaTuner = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
                if (text.Contains(EmbeddedStrings.ReadString(51659)))
                {
                    ApplyMemoryChannel(text);
                    agAudio = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
                if (text.Contains(EmbeddedStrings.ReadString(51673)))
                {
                    bcAutoNotch = text;
                    UpdateSquelchButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
                if (text.Contains(EmbeddedStrings.ReadString(51685)))
                {
                    biBreakIn = text;
                    UpdateModeButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
                if (text.Contains(EmbeddedStrings.ReadString(51701)))
                {
                    bpManualNotch = text;
                    UpdateToneCheckBoxes(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
                // Uses the same marker and the same update method as the query above, so when both
                // replies match, this later one sets the check boxes last.
                if (text.Contains(EmbeddedStrings.ReadString(51701)))
                {
                    bpManualNotchLevel = text;
                    UpdateToneCheckBoxes(text);
                }
                // The three fields get defaults first. Only coContourAPF is replaced below, so the
                // two level fields keep these values through this method.
                coContourAPF = EmbeddedStrings.ReadString(51717);
                coContourLevel = EmbeddedStrings.ReadString(51730);
                coAPFLevel = EmbeddedStrings.ReadString(51743);
                // The next two queries share one marker check, so when both match, coContourAPF
                // ends up holding the second reply. A reply that holds a further marker triggers a
                // follow-up query, and that reply goes to ApplyStatusReport without any check.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
                if (text.Contains(EmbeddedStrings.ReadString(51767)))
                {
                    coContourAPF = text;
                    ApplyStatusReport(text);
                    if (text.Contains(EmbeddedStrings.ReadString(51772)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
                        ApplyStatusReport(text);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
                if (text.Contains(EmbeddedStrings.ReadString(51767)))
                {
                    coContourAPF = text;
                    ApplyStatusReport(text);
                    if (text.Contains(EmbeddedStrings.ReadString(51811)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51828), false);
                        ApplyStatusReport(text);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
                if (text.Contains(EmbeddedStrings.ReadString(51846)))
                {
                    cwSideTone = text;
                    SetIndicatorStyle(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                if (text.Contains(EmbeddedStrings.ReadString(40905)))
                {
                    // Keeps the nine characters after the first two, so the reply needs at least
                    // 11 characters. Round-tripping through a double drops leading zeros:
                    // "007050000" becomes "7050000", while faFrequency keeps all nine. Text that
                    // is not numeric throws FormatException and ends the load.
                    text = text.Substring(2, 9);
                    faFrequency = text;
                    red = Convert.ToDouble(text);
                    text = red.ToString();
                    ShowMeasurementValue(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                if (text.Contains(EmbeddedStrings.ReadString(42166)))
                {
                    // Uses the same nine-character parse as above. The value is shown through a
                    // different method, and fbFrequency keeps the unparsed digits.
                    text = text.Substring(2, 9);
                    fbFrequency = text;
                    red = Convert.ToDouble(text);
                    text = red.ToString();
                    ShowFormattedValue(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                // The first split query is sent in both modes. In the mode from the string table
                // the fast-step query is skipped, and a second split query with its own marker
                // fills stSplit instead.
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51872)))
                    {
                        fsFastStep = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51884)))
                    {
                        UpdatePrefixStyle(text);
                        ftSplit = text;
                    }
                }
                else
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51884)))
                    {
                        UpdatePrefixStyle(text);
                        ftSplit = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
                    if (text.Contains(EmbeddedStrings.ReadString(131390)))
                    {
                        UpdateAltPrefixStyle(text);
                        stSplit = text;
                    }
                }
                if (ActiveMode == EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
                }
                // When the reply lacks its marker, Agc falls back to a fixed string instead of
                // keeping its old value; mgMicGain and shWidth do the same below.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                if (text.Contains(EmbeddedStrings.ReadString(51898)))
                {
                    UpdateStatusLabel3(text);
                    Agc = text;
                }
                else
                {
                    Agc = EmbeddedStrings.ReadString(51903);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                if (text.Contains(EmbeddedStrings.ReadString(51919)))
                {
                    ifGeneralInfo = text;
                    // The character at index 22 decides whether SettingsLabel4 is shown, so a
                    // matching reply must be at least 23 characters long or Substring throws.
                    if (ifGeneralInfo.Substring(22, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        SettingsLabel4.Visible = false;
                    }
                    else
                    {
                        SettingsLabel4.Visible = true;
                        // mcMemoryChannel is a prefix plus characters 2 to 4 of the reply.
                        // SettingsLabel1 then shows characters 2 to 4 of that combined string
                        // after a prefix of its own.
                        mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
                        SettingsLabel1.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                if (text.Contains(EmbeddedStrings.ReadString(51949)))
                {
                    // The same reply fills both shift fields and replaces the defaults set
                    // earlier.
                    isIFShift = text;
                    isIFSubShift = text;
                    SetFrequencyDisplay(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
                if (text.Contains(EmbeddedStrings.ReadString(51961)))
                {
                    UpdateKeyerButton(text);
                    krKeyer = text;
                }
                // The five message queries differ only in their command and share one marker. Each
                // stores its reply without updating any control.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51966), false);
                if (text.Contains(EmbeddedStrings.ReadString(51975)))
                {
                    km1Message = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51980), false);
                if (text.Contains(EmbeddedStrings.ReadString(51975)))
                {
                    km2Message = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51989), false);
                if (text.Contains(EmbeddedStrings.ReadString(51975)))
                {
                    km3Message = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51998), false);
                if (text.Contains(EmbeddedStrings.ReadString(51975)))
                {
                    km4Message = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52007), false);
                if (text.Contains(EmbeddedStrings.ReadString(51975)))
                {
                    km5Message = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52016), false);
                if (text.Contains(EmbeddedStrings.ReadString(52023)))
                {
                    SetKeyerPitch(text);
                    kpKeyerPitch = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
                if (text.Contains(EmbeddedStrings.ReadString(52035)))
                {
                    SetKeyerSpeed(text);
                    ksKeyerSpeed = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
                if (text.Contains(EmbeddedStrings.ReadString(52047)))
                {
                    lkLock = text;
                    UpdateLockLabels(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
                if (text.Contains(EmbeddedStrings.ReadString(52059)))
                {
                    SetMicGain(text);
                    mgMicGain = text;
                }
                else
                {
                    mgMicGain = EmbeddedStrings.ReadString(52064);
                }
                // The status reply and the level reply both go through UpdateMonitorState, one
                // after the other.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorStatus = text;
                    UpdateMonitorState(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorLevel = text;
                    UpdateMonitorState(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
                if (text.Contains(EmbeddedStrings.ReadString(52105)))
                {
                    mxMoxStatus = text;
                    EnsureUiThread(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                if (text.Contains(EmbeddedStrings.ReadString(52117)))
                {
                    meterType = text;
                    ShowModePanel(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                // One reply fills both narrow fields.
                if (text.Contains(EmbeddedStrings.ReadString(52131)))
                {
                    naNarrowStatus = text;
                    naSubNarrowStatus = text;
                    SetStatusIndicator(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
                if (text.Contains(EmbeddedStrings.ReadString(52145)))
                {
                    nbStatus = text;
                    UpdateNoiseBlanker(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
                // nlLevel and nbNoiseBlankerLevel receive the same reply.
                if (text.Contains(EmbeddedStrings.ReadString(52159)))
                {
                    nlLevel = text;
                    nbNoiseBlankerLevel = text;
                    SetNoiseBlankerLevel(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
                if (text.Contains(EmbeddedStrings.ReadString(52173)))
                {
                    nrNoiseReductionStatus = text;
                    UpdateNoiseReduction(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
                if (text.Contains(EmbeddedStrings.ReadString(52187)))
                {
                    UpdateStatusLabel(text);
                    osRepeaterOffset = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
                if (text.Contains(EmbeddedStrings.ReadString(52201)))
                {
                    UpdateCodeLabel(text);
                    PreAmp = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52206), false);
                if (text.Contains(EmbeddedStrings.ReadString(52215)))
                {
                    pbPlayBack = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
                if (text.Contains(EmbeddedStrings.ReadString(52227)))
                {
                    SetSliderValue(text);
                    pcRequestPowerOut = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
                if (text.Contains(EmbeddedStrings.ReadString(52239)))
                {
                    SetLevelValue(text);
                    plProcessorLevel = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
                if (text.Contains(EmbeddedStrings.ReadString(52253)))
                {
                    ApplyToggleState(text);
                    prProcessorStatus = text;
                }
                // Shares its marker and update method with the query above, so the later matching
                // reply is applied last.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
                if (text.Contains(EmbeddedStrings.ReadString(52253)))
                {
                    ApplyToggleState(text);
                    prEqualizerStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
                if (text.Contains(EmbeddedStrings.ReadString(52276)))
                {
                    UpdateLabelStyle(text);
                    raAttenuator = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
                if (text.Contains(EmbeddedStrings.ReadString(52290)))
                {
                    SetRtOffsetFromStatus(text);
                    rgRFGain = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
                if (text.Contains(EmbeddedStrings.ReadString(52304)))
                {
                    RadioInformation0 = text;
                    // The reply must equal the stored value exactly, not just contain the marker,
                    // before the alert is updated.
                    if (RadioInformation0 == EmbeddedStrings.ReadString(52309))
                    {
                        UpdateAlertVisibility(EmbeddedStrings.ReadString(52309));
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
                if (text.Contains(EmbeddedStrings.ReadString(52327)))
                {
                    nrNoiseReductionLevel = text;
                    SetNoiseReductionLevel(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52332), false);
                // The meter queries share one marker. Only this first reading updates the gauges;
                // the rest are only stored.
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    UpdateGauges(text);
                    ReadMeter0 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52346), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter1 = text;
                }
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    // Meter 2 is read only outside the special mode. If the reply carries a
                    // different marker instead, the link's buffers are cleared before the next
                    // query.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52341)))
                    {
                        ReadMeter2 = text;
                    }
                    else if (text.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        radioLink.ClearBuffers();
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    LastMeter3Reading = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    LastMeter4Reading = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    LastMeter5Reading = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter6 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter7 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter8 = text;
                }
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    // rsRadioStatus is queried only outside the special mode; in that mode it
                    // keeps its previous value.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52428)))
                    {
                        rsRadioStatus = text;
                    }
                }
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52440)))
                    {
                        UpdateXtClarifier(text);
                        rtClarifierStatus = text;
                    }
                }
                else
                {
                    // In the special mode the value is built from the marker string used by the
                    // other mode plus the character at index 5 of another reply, which needs at
                    // least 6 characters. Example: a 7-character reply supplies its sixth
                    // character. UpdateXtClarifier still receives the whole reply.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52458)) && text.Length > 5)
                    {
                        rtClarifierStatus = EmbeddedStrings.ReadString(52440) + text.Substring(5, 1);
                        UpdateXtClarifier(text);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52463), false);
                if (text.Contains(EmbeddedStrings.ReadString(52470)))
                {
                    scScan = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52475), false);
                if (text.Contains(EmbeddedStrings.ReadString(52482)))
                {
                    sdQSKDelay = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
                if (text.Contains(EmbeddedStrings.ReadString(52496)))
                {
                    UpdateBandwidth(text);
                    shWidth = text;
                }
                else
                {
                    shWidth = EmbeddedStrings.ReadString(52501);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                if (text.Contains(EmbeddedStrings.ReadString(52521)))
                {
                    smSMeter = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52526), false);
                if (text.Contains(EmbeddedStrings.ReadString(52535)))
                {
                    sqSquelch = text;
                    UpdateFrequency(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
                if (text.Contains(EmbeddedStrings.ReadString(52547)))
                {
                    ApplyStopButtonStyle(text);
                    tsTXWStatus = text;
                }
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    // ulUnlockPLLStatus is read only outside the special mode.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52559)))
                    {
                        ulUnlockPLLStatus = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
                if (text.Contains(EmbeddedStrings.ReadString(52571)))
                {
                    UpdateControlState(text);
                    voxStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
                if (text.Contains(EmbeddedStrings.ReadString(52583)))
                {
                    UpdateControlState(text);
                    voxGain = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
                if (text.Contains(EmbeddedStrings.ReadString(52595)))
                {
                    UpdateControlState(text);
                    voxDelay = text;
                }
                if (ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
                    // Outside the special mode the reply must be exactly 3 characters long as well
                    // as contain the marker.
                    if (text.Contains(EmbeddedStrings.ReadString(52607)) && text.Length == 3)
                    {
                        UpdateRtClarifier(text);
                        xtClarifierStatus = text;
                    }
                }
                else
                {
                    // Sends the same query as the special-mode clarifier step above; the reply is
                    // read again, not reused.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    // As above, only a reply with the marker and a character at index 6 is used.
                    if (text.Contains(EmbeddedStrings.ReadString(52458)) && text.Length > 6)
                    {
                        xtClarifierStatus = EmbeddedStrings.ReadString(52607) + text.Substring(6, 1);
                        UpdateRtClarifier(text);
                    }
                }
                HelpForm.Close();
                // isClosing2 is set only when every step above has finished without an exception;
                // the catch block leaves it unchanged.
                isClosing2 = true;
                // For this connection type the window is made fully opaque and the audio volume is
                // restored, here or in the catch block after a failure.
                if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                }
            }
            catch (Exception ex)
            {
                // HelpForm can still be null if the failure came before the splash was created,
                // for example in DetectModel or during the simulated click.
                if (HelpForm != null)
                {
                    HelpForm.Close();
                }
                if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                }
                // The error is logged only when this form is active; otherwise it is dropped
                // without notice.
                if (IsActive)
                {
                    // The log path is the machine-wide application data folder joined to a stored
                    // string by plain concatenation, so any separator between them must come from
                    // the stored part.
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    string text2 = path + EmbeddedStrings.ReadString(52612);
                    // Without the log's file name (a hidden text) the path is the folder itself,
                    // which cannot be appended to; the entry is then dropped.
                    if (Directory.Exists(text2))
                        return;
                    try
                    {
                        if (File.Exists(text2))
                        {
                            long num = new FileInfo(text2).Length;
                            // 10485760 bytes is 10 × 1024 × 1024, or 10 MiB. A larger log is
                            // deleted, so the file starts again with this entry instead of growing
                            // without bound.
                            if (num > 10485760L)
                            {
                                File.Delete(text2);
                            }
                        }
                        // FileMode.Append creates the file if it does not exist, which covers both a
                        // first run and the case where the file was just deleted above. When the
                        // log cannot be written, the entry is dropped.
                        using (FileStream fileStream = File.Open(text2, FileMode.Append))
                        {
                            StreamWriter streamWriter = new StreamWriter(fileStream);
                            // Each entry holds a prefix, the local time in the current culture's
                            // format, the exception message, its stack trace and the last value of
                            // text, which shows the reply being handled when the load stopped.
                            streamWriter.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + text);
                            // Closing the writer flushes its buffered text into the file;
                            // disposing only the FileStream through using would not write that
                            // text.
                            streamWriter.Close();
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
