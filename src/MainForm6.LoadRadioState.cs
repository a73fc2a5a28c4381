/*
 * Reads the connected radio's settings one query at a time through radioLink and copies each reply
 * into form fields and controls while a splash form is shown. LoadRadioState may first trigger the
 * history menu item, then calls DetectModel, shows the splash and branches on CurrentMode. For one
 * fixed mode it narrows several control ranges, disables buttons and fills two tables with one
 * query per row; for the other modes it applies the layout and loads channels only when
 * isAutoScanEnabled is set. A long fixed sequence of queries follows, and each reply is kept only
 * when it contains an expected marker, so a missing or malformed reply leaves the earlier field
 * value. Any exception ends the sequence, closes the splash and, when the form is active, appends
 * an entry to a size-capped log file under the common application data folder.
 */
namespace RadioControl
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	using ElmeLix.Properties;
	public partial class MainForm6 : Form, IRecordStore
	{
        /// <summary>
        /// Every query runs in order, and each SendCommand call passes false as its second
        /// argument. The try block covers all of them, so the first exception anywhere skips every
        /// later query and goes to the logging path below. Fields set before the failure keep their
        /// new values, and the rest stay as they were.
        /// </summary>
        private void LoadRadioState()
        {
            // Holds the most recent reply or a value derived from it. Starting it empty means the
            // catch block can always append it to the log, even when the failure comes before the
            // first query.
            string text = "";
            try
            {
                // When the setting is on, the flag is raised first and PerformClick then raises
                // the menu item's Click event, so the flag is already true while that event's
                // handlers run.
                if (Settings.Default.AutoUpdateCheck)
                {
                    isSyncing = true;
                    historyMenuItem.PerformClick();
                }
                // Reused for both frequency conversions further down; it only carries a parsed
                // value between parsing and formatting.
                double num = 0.0;
                DetectModel();
                // The splash is kept in a field so the catch block can reach it. The catch block
                // checks it for null because the settings step or DetectModel can fail before this
                // assignment.
                profileForm = new SplashForm();
                profileForm.Show();
                // DoEvents processes pending window messages, so the newly shown splash can paint
                // before the blocking queries start; the 250 ms sleep then pauses this thread.
                Application.DoEvents();
                Thread.Sleep(250);
                // Persists the current user settings before any radio query runs.
                Settings.Default.Save();
                // CurrentMode is compared with one fixed embedded string here and in four later
                // checks. That one mode takes the else branch and every other mode takes this one.
                // Here nothing happens unless isAutoScanEnabled is true; in that case the splash
                // is closed early, before the shared queries run.
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    if (isAutoScanEnabled)
                    {
                        ApplyModelLayout(CurrentMode);
                        LoadChannels(CurrentMode);
                        // Closing here does not end the method. The shared query sequence below
                        // still runs, and the closing call at the end of the try block is still
                        // reached.
                        profileForm.Close();
                    }
                }
                else
                {
                    // In the fixed mode, controls are set up before any value is read. Slider
                    // lower bounds and the vox delay range are changed, the save button gets a
                    // fixed caption, two band buttons are disabled, and so are five other buttons.
                    RequestPowerSlider.Minimum = 5;
                    outputSaveButton.Text = EmbeddedStrings.ReadString(14729);
                    BandButton13.Enabled = false;
                    BandButton14.Enabled = false;
                    SpeedSlider.Minimum = 1;
                    VoxDelaySlider.Minimum = 0;
                    // The vox delay range becomes 0 through 33, which is 34 whole values, and the
                    // partition count of 34 matches that count.
                    VoxDelaySlider.Maximum = 33;
                    VoxDelaySlider.MouseWheelBarPartitions = 34;
                    licenseButton.Enabled = false;
                    updateButton.Enabled = false;
                    supportButton.Enabled = false;
                    aboutButton.Enabled = false;
                    helpButton.Enabled = false;
                    ApplyModelLayout(CurrentMode);
                    // The loops below walk whatever rows ChannelNames and BasicTable hold after
                    // this call. A table with no rows sends no queries.
                    PopulateTable(CurrentMode);
                    // Each row's key in column 0 is wrapped in a fixed prefix and suffix to form
                    // the query. The first 8 characters of the reply are dropped and the rest is
                    // stored in column 1. A reply shorter than 8 characters leaves the row's value
                    // as it was, and the load goes on.
                    for (int i = 0; i < ChannelNames.Rows.Count; i++)
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(ChannelNames.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            ChannelNames.Rows[i][1] = text.Substring(8, text.Length - 8);
                    }
                    // BasicTable rows use the same query form and the same 8-character rule as the
                    // loop above, with one query per row.
                    for (int j = 0; j < BasicTable.Rows.Count; j++)
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(BasicTable.Rows[j][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            BasicTable.Rows[j][1] = text.Substring(8, text.Length - 8);
                    }
                }
                // The toggle button's text comes from a stored setting, not from the radio.
                ToggleButton.Text = Settings.Default.ZinSpot;
                UseSubBandWidth = false;
                // Both shift fields get a fixed default first. The shift query further down
                // overwrites both with the same reply, but only when that reply carries its
                // marker; otherwise the default stays.
                isIFShift = EmbeddedStrings.ReadString(51588);
                isIFSubShift = EmbeddedStrings.ReadString(51588);
                // From here on each step follows one pattern. A fixed query is sent, and the reply
                // is tested with Contains for a fixed marker. Only on a match is the whole reply
                // stored in a field and, in most steps, passed to a method that updates the
                // matching control. A reply without the marker changes nothing, so the field keeps
                // the value it had before this load.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                if (text.Contains(EmbeddedStrings.ReadString(51612)))
                {
                    oiOppositeBandInfo = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                if (text.Contains(EmbeddedStrings.ReadString(51626)))
                {
                    mdCached = text;
                    // The mode is the two characters after the first two of the reply; for a reply
                    // "ABCDEF" it is "CD". A matching reply shorter than 4 characters throws here
                    // and ends the load through the catch block.
                    mdMode = text.Substring(2, 2);
                    UpdateChannelPanels(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                if (text.Contains(EmbeddedStrings.ReadString(40213)))
                {
                    txSet = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
                if (text.Contains(EmbeddedStrings.ReadString(51645)))
                {
                    UpdateStatusButton(text);
                    AntennaTunerStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
                if (text.Contains(EmbeddedStrings.ReadString(51659)))
                {
                    UpdateRightSlider2(text);
                    agAudio = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
                if (text.Contains(EmbeddedStrings.ReadString(51673)))
                {
                    bcAutoNotch = text;
                    UpdateToneVisibility(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
                if (text.Contains(EmbeddedStrings.ReadString(51685)))
                {
                    biBreakIn = text;
                    SetControlHighlight(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
                if (text.Contains(EmbeddedStrings.ReadString(51701)))
                {
                    bpManualNotch = text;
                    UpdateSelectionState(text);
                }
                // This second notch query shares its marker with the one before and also feeds
                // UpdateSelectionState. When both replies match, the control state is set twice,
                // last by this reply.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
                if (text.Contains(EmbeddedStrings.ReadString(51701)))
                {
                    bpManualNotchLevel = text;
                    UpdateSelectionState(text);
                }
                // The three contour fields get fixed defaults before their queries. Only
                // coContourAPF is overwritten below, and only when a reply carries the contour
                // marker; the two level fields keep these defaults in this method.
                coContourAPF = EmbeddedStrings.ReadString(51717);
                coContourLevel = EmbeddedStrings.ReadString(51730);
                coAPFLevel = EmbeddedStrings.ReadString(51743);
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
                if (text.Contains(EmbeddedStrings.ReadString(51767)))
                {
                    coContourAPF = text;
                    UpdateContourApf(text);
                    // The follow-up query runs only when this reply also carries the second
                    // marker. Its reply goes to UpdateContourApf without any marker check.
                    if (text.Contains(EmbeddedStrings.ReadString(51772)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
                        UpdateContourApf(text);
                    }
                }
                // A second contour query uses the same marker and writes the same field, so when
                // both replies match, coContourAPF ends with this reply and the first is replaced.
                // Its follow-up depends on a different second marker and uses a different query.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
                if (text.Contains(EmbeddedStrings.ReadString(51767)))
                {
                    coContourAPF = text;
                    UpdateContourApf(text);
                    if (text.Contains(EmbeddedStrings.ReadString(51811)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51828), false);
                        UpdateContourApf(text);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
                if (text.Contains(EmbeddedStrings.ReadString(51846)))
                {
                    cwSideTone = text;
                    UpdateModeButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                if (text.Contains(EmbeddedStrings.ReadString(40905)))
                {
                    text = text.Substring(2, 9);
                    faFrequency = text;
                    num = Convert.ToDouble(text);
                    text = num.ToString();
                    ShowPrimaryValue(text);
                }
                // Same extraction for the second frequency: fbFrequency keeps the 9-character
                // form, the display gets the parsed number, and num is overwritten here.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                if (text.Contains(EmbeddedStrings.ReadString(42166)))
                {
                    text = text.Substring(2, 9);
                    fbFrequency = text;
                    num = Convert.ToDouble(text);
                    text = num.ToString();
                    ShowSecondaryValue(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                // fsFastStep is queried only outside the fixed mode; in that mode the field is
                // left unchanged.
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51872)))
                    {
                        fsFastStep = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                if (text.Contains(EmbeddedStrings.ReadString(51884)))
                {
                    UpdateItemVisibility(text);
                    ftSplit = text;
                }
                // Unlike most steps, a reply without the marker sets Agc to a fixed fallback
                // instead of leaving the old value. mgMicGain and shWidth below follow the same
                // rule.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                if (text.Contains(EmbeddedStrings.ReadString(51898)))
                {
                    UpdateModeButton2(text);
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
                    // The single character at index 22 is compared with a fixed string, and only
                    // when it differs are the memory channel and its label set. A matching reply
                    // shorter than 23 characters throws here and is handled by the catch block.
                    if (ifGeneralInfo.Substring(22, 1) != EmbeddedStrings.ReadString(23807))
                    {
                        // mcMemoryChannel is a fixed prefix plus the three characters at indexes 2
                        // to 4 of the reply. The label then shows a second prefix plus three
                        // characters taken from index 2 of mcMemoryChannel.
                        mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
                        ChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                if (text.Contains(EmbeddedStrings.ReadString(51949)))
                {
                    // Both shift fields receive this same reply, replacing the defaults set near
                    // the top.
                    isIFShift = text;
                    isIFSubShift = text;
                    UpdateCounterDisplay(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
                if (text.Contains(EmbeddedStrings.ReadString(51961)))
                {
                    ApplyStyleByFlag(text);
                    krKeyer = text;
                }
                // The five keyer message queries share one marker. Each matching reply is kept
                // whole in its own field, with no control update.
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
                    UpdateSecondaryProgress(text);
                    kpKeyerPitch = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
                if (text.Contains(EmbeddedStrings.ReadString(52035)))
                {
                    UpdateProgressValue(text);
                    ksKeyerSpeed = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
                if (text.Contains(EmbeddedStrings.ReadString(52047)))
                {
                    lkLock = text;
                    UpdateVisibilityFlags(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
                if (text.Contains(EmbeddedStrings.ReadString(52059)))
                {
                    SetProgressValue(text);
                    mgMicGain = text;
                }
                else
                {
                    // With no marker, mgMicGain gets a fixed fallback string instead of keeping
                    // its old value.
                    mgMicGain = EmbeddedStrings.ReadString(52064);
                }
                // Monitor status and monitor level share a marker and both go to UpdateCheckState,
                // so when both match, the level reply is applied last.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorStatus = text;
                    UpdateCheckState(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorLevel = text;
                    UpdateCheckState(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
                if (text.Contains(EmbeddedStrings.ReadString(52105)))
                {
                    mxMoxStatus = text;
                    ProcessEmptyStatus(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                if (text.Contains(EmbeddedStrings.ReadString(52117)))
                {
                    meterType = text;
                    UpdatePanelSelection(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                if (text.Contains(EmbeddedStrings.ReadString(52131)))
                {
                    // naNarrowStatus and naSubNarrowStatus are both set from this one reply.
                    naNarrowStatus = text;
                    naSubNarrowStatus = text;
                    UpdateOptionButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
                if (text.Contains(EmbeddedStrings.ReadString(52145)))
                {
                    nbStatus = text;
                    UpdateCheckBoxFromFlag(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
                if (text.Contains(EmbeddedStrings.ReadString(52159)))
                {
                    // The same reply is stored in two level fields before the track control is
                    // updated.
                    nlLevel = text;
                    nbNoiseBlankerLevel = text;
                    UpdateTrackValue(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
                if (text.Contains(EmbeddedStrings.ReadString(52173)))
                {
                    nrNoiseReductionStatus = text;
                    UpdateSecondCheckBox(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
                if (text.Contains(EmbeddedStrings.ReadString(52187)))
                {
                    UpdateProfileButton(text);
                    osRepeaterOffset = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
                if (text.Contains(EmbeddedStrings.ReadString(52201)))
                {
                    UpdateSecondaryStatus(text);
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
                    UpdateLevelSlider(text);
                    pcRequestPowerOut = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
                if (text.Contains(EmbeddedStrings.ReadString(52239)))
                {
                    UpdateCenterSlider(text);
                    plProcessorLevel = text;
                }
                // Processor and equalizer replies share a marker and both go to UpdateEnableState,
                // with the equalizer reply applied last.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
                if (text.Contains(EmbeddedStrings.ReadString(52253)))
                {
                    UpdateEnableState(text);
                    prProcessorStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
                if (text.Contains(EmbeddedStrings.ReadString(52253)))
                {
                    UpdateEnableState(text);
                    prEqualizerStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
                if (text.Contains(EmbeddedStrings.ReadString(52276)))
                {
                    UpdateMainStatus(text);
                    raAttenuator = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
                if (text.Contains(EmbeddedStrings.ReadString(52290)))
                {
                    UpdateLeftSlider(text);
                    rgRFGain = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
                if (text.Contains(EmbeddedStrings.ReadString(52304)))
                {
                    // The reply is stored on any marker match, but SetStatusVisible runs only when
                    // the whole reply equals one fixed string exactly, not when it merely contains
                    // it.
                    RadioInformation = text;
                    if (RadioInformation == EmbeddedStrings.ReadString(52309))
                    {
                        SetStatusVisible(EmbeddedStrings.ReadString(52309));
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
                if (text.Contains(EmbeddedStrings.ReadString(52327)))
                {
                    nrNoiseReductionLevel = text;
                    UpdateLevelValue(text);
                }
                // All meter readings share one marker. Only the first is passed to
                // UpdateProgressBars; the others are stored without touching any control.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52332), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    UpdateProgressBars(text);
                    ReadMeter0 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52346), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter1 = text;
                }
                // The third meter is read only outside the fixed mode. If its reply lacks the
                // meter marker but contains another fixed string, TryOpenMainPort is called and
                // the remaining queries still run.
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52341)))
                    {
                        ReadMeter2 = text;
                    }
                    else if (text.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        radioLink.TryOpenMainPort();
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    Meter3Reading = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    Meter4Reading = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    Meter5Reading = text;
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
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
                if (text.Contains(EmbeddedStrings.ReadString(52428)))
                {
                    rsRadioStatus = text;
                }
                // The clarifier is read by a different query in each mode. Both branches end by
                // setting rtClarifierStatus and calling UpdateClarifier with the raw reply, not
                // the stored string.
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52440)))
                    {
                        UpdateClarifier(text);
                        rtClarifierStatus = text;
                    }
                }
                else
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52458)) && text.Length > 5)
                    {
                        // In the fixed mode the field is built from the marker used by the other
                        // branch plus the character at index 5, so it starts the same way in both
                        // modes. A reply of 6 or more characters passes the length check; one of
                        // exactly 5 is skipped, since index 5 would not exist.
                        rtClarifierStatus = EmbeddedStrings.ReadString(52440) + text.Substring(5, 1);
                        UpdateClarifier(text);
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
                    // With no marker, shWidth gets a fixed fallback string instead of keeping its
                    // old value.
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
                    UpdatePageSlider(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
                if (text.Contains(EmbeddedStrings.ReadString(52547)))
                {
                    UpdateCompactButton(text);
                    tsTXWStatus = text;
                }
                // The PLL unlock status is queried only outside the fixed mode.
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52559)))
                    {
                        ulUnlockPLLStatus = text;
                    }
                }
                // The three VOX replies, for status, gain and delay, each go through
                // UpdateToggleButton2 in that order and are kept in separate fields.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
                if (text.Contains(EmbeddedStrings.ReadString(52571)))
                {
                    UpdateToggleButton2(text);
                    voxStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
                if (text.Contains(EmbeddedStrings.ReadString(52583)))
                {
                    UpdateToggleButton2(text);
                    voxGain = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
                if (text.Contains(EmbeddedStrings.ReadString(52595)))
                {
                    UpdateToggleButton2(text);
                    voxDelay = text;
                }
                if (CurrentMode != EmbeddedStrings.ReadString(19780))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
                    // Besides containing the marker, the reply must be exactly 3 characters long;
                    // any other length leaves xtClarifierStatus unchanged.
                    if (text.Contains(EmbeddedStrings.ReadString(52607)) && text.Length == 3)
                    {
                        RefreshGeneralInfo(text);
                        xtClarifierStatus = text;
                    }
                }
                else
                {
                    // Repeats the clarifier query from above. The character at index 6 is
                    // appended to a prefix, so only a reply with the marker and that character is
                    // used.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52458)) && text.Length > 6)
                    {
                        xtClarifierStatus = EmbeddedStrings.ReadString(52607) + text.Substring(6, 1);
                        RefreshGeneralInfo(text);
                    }
                }
                // Closed here when every query completes, or in the catch block after an
                // exception.
                profileForm.Close();
                // isClosing2 is set to true here on the normal path and again early in the catch
                // block.
                isClosing2 = true;
                // Only for one fixed connection type are opacity set to 1.0 and audio volume to 1.
                // Other types leave both as they are.
                if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                }
            }
            catch (Exception ex)
            {
                // The field is null only when the failure comes before the splash is created and
                // no earlier call has assigned it.
                if (profileForm != null)
                {
                    profileForm.Close();
                }
                isClosing2 = true;
                // The same opacity and volume steps as on the normal path run here, so that
                // connection type gets them even when loading fails.
                if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                }
                // The log entry is written only while this form is the active window; otherwise
                // the exception passes with no record.
                if (IsActive)
                {
                    string text2 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // The log path is the common application data folder with a fixed suffix
                    // appended by plain string concatenation, not Path.Combine.
                    string text3 = text2 + EmbeddedStrings.ReadString(52612);
                    // Without the log's file name (a hidden text) the path is the folder itself,
                    // which cannot be appended to; the entry is then dropped.
                    if (Directory.Exists(text3))
                        return;
                    // A log larger than 10485760 bytes (10 MiB) is deleted first, so the append
                    // below starts a new file; a file of exactly that size is kept.
                    if (File.Exists(text3))
                    {
                        long num2 = new FileInfo(text3).Length;
                        if (num2 > 10485760L)
                        {
                            File.Delete(text3);
                        }
                    }
                    // FileMode.Append creates the file when it is missing. Any IO error here or in
                    // the size check is not caught and leaves LoadRadioState as an exception.
                    using (FileStream fileStream = File.Open(text3, FileMode.Append))
                    {
                        StreamWriter streamWriter = new StreamWriter(fileStream);
                        // Each entry is one WriteLine holding a DateTime.Now timestamp in the
                        // current culture's format, the exception message, its stack trace and the
                        // last value of text. That value is the latest reply or the substring or
                        // number derived from it.
                        streamWriter.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + text);
                        streamWriter.Close();
                    }
                }
            }
        }
	}
}
