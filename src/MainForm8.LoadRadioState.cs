/*
 * Brings the form into step with a connected radio at startup. After an optional update check and
 * model detection, it shows a splash form and sets slider ranges, labels and buttons for the value
 * of CurrentMode. It then sends a long, fixed sequence of queries over radioLink. Most replies are
 * checked for an expected marker, cached in a field and passed to an Update or Apply helper that
 * sets the matching control; when the marker is absent, the field keeps its earlier or default
 * value. CurrentMode, isAltMode and isSecondaryMode decide which commands are sent and at which
 * character offsets replies are parsed. Any exception abandons the remaining queries and jumps to
 * the catch, which still closes the splash, sets isUpdating and, when IsActive is true, appends
 * the error and the last reply held in text to a size-capped log file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// The method returns nothing; its results are the cached reply fields and the control
        /// states it sets. Every query here is a synchronous radioLink.SendCommand call made one
        /// after another, so the order of the blocks below is the order of traffic on the link.
        /// Reordering blocks changes which state the radio is in when a later query runs. This
        /// matters most around the calls that switch between sides, and around the final command
        /// that sets the side the form is left on.
        /// </summary>
        private void LoadRadioState()
        {
            // text is written into the log by the catch block. The empty initializer gives it a
            // defined value when a failure happens before any reply has been stored, for example
            // inside the update check or DetectRadioModel. Later it always holds the most recent
            // reply assigned to it. That reply is not always the last one received, because some
            // steps store their reply in another variable.
            string text = "";

            try
            {
                // The update check runs only when the AutoUpdateCheck user setting is on. Since
                // PerformClick raises the button's Click handler synchronously, that handler
                // finishes before model detection or any radio traffic begins.
                if (ElmeLix.Properties.Settings.Default.AutoUpdateCheck)
                {
                    // isLoaded is set before the click is raised, so the Click handler already
                    // sees it as true while it runs.
                    isLoaded = true;
                    buttonMainFileCheckForUpdate.PerformClick();
                }
                // frequency is scratch space reused for VFO A, VFO B and the opposite-band value.
                // Each parse overwrites it, and its value is only read back right after it is
                // assigned.
                double frequency = 0.0;
                // Model detection comes before the splash and before every comparison of
                // CurrentMode below. An exception thrown here reaches the catch while
                // auxiliaryForm may still be null, which is why the catch checks it before
                // closing.
                DetectRadioModel();
                auxiliaryForm = new SplashForm();
                auxiliaryForm.Show();
                // DoEvents processes pending window messages so the splash is painted now. The
                // short sleep gives it time to appear before the synchronous radio traffic below
                // keeps the UI thread busy.
                Application.DoEvents();
                Thread.Sleep(250);

                ElmeLix.Properties.Settings.Default.Save();

                // These three fields get default values before any query. The matching queries
                // later overwrite them only when a reply carries the expected marker, so a silent
                // radio leaves these defaults in place.
                ctRepeaterTone = EmbeddedStrings.ReadString(69245);
                ctcssTone = EmbeddedStrings.ReadString(210937);
                osRepeaterOffset = EmbeddedStrings.ReadString(69179);

                // For the model keyed by ReadString(148357), the memory channels are read and then
                // each row of StatusTable and ChannelTable is refreshed from the radio. The splash
                // is closed as soon as this table work is done.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    isAltMode = true;
                    initializeForm(CurrentMode);
                    ReadMemoryChannels(CurrentMode);
                    // An empty table sends no commands. A reply shorter than 8 characters leaves
                    // the row's value as it was, and startup goes on.
                    for (int i = 0; i < StatusTable.Rows.Count; i++)
                    {
                        // The query is built as prefix + the row's key from column 0 + suffix.
                        // Everything from character 8 onward in the reply goes into column 1. For
                        // example, a 12-character reply stores its last 4 characters, and an
                        // exactly 8-character reply stores an empty string.
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(StatusTable.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            StatusTable.Rows[i][1] = text.Substring(8, text.Length - 8);
                    }
                    for (int i = 0; i < ChannelTable.Rows.Count; i++)
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(ChannelTable.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                        if (text.Length >= 8)
                            ChannelTable.Rows[i][1] = text.Substring(8, text.Length - 8);
                    }
                    auxiliaryForm.Close();
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328) || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // These three models share the table refresh of the branch above and also set
                    // isAltMode. Any other model that is not matched here and has IsAudioEnabled
                    // false skips both initializeForm and ReadMemoryChannels.
                    isAltMode = true;
                    initializeForm(CurrentMode);
                    ReadMemoryChannels(CurrentMode);
                    // Unlike the branch above, there is no length check before Substring. A reply
                    // shorter than 8 characters throws, the empty catch ends both loops at that
                    // row, and startup goes on with the remaining rows left as they were.
                    try
                    {
                        for (int i = 0; i < StatusTable.Rows.Count; i++)
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(StatusTable.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                            StatusTable.Rows[i][1] = text.Substring(8, text.Length - 8);
                        }
                        for (int i = 0; i < ChannelTable.Rows.Count; i++)
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(ChannelTable.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
                            ChannelTable.Rows[i][1] = text.Substring(8, text.Length - 8);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    auxiliaryForm.Close();
                }
                else if (IsAudioEnabled)
                {
                    // This path only prepares the form and memory channels. It has no table
                    // refresh and leaves the splash open until the shared close near the end of
                    // the try block.
                    initializeForm(CurrentMode);
                    ReadMemoryChannels(CurrentMode);
                }

                // The control setup below is a sequence of CurrentMode comparisons. The first two
                // are independent ifs and the rest form one if/else-if chain. A mode that matches
                // none of them keeps the control values set by initializeForm or the designer.
                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    ValueLabel.Text = EmbeddedStrings.ReadString(79747);
                    isIFShift = EmbeddedStrings.ReadString(210952);
                    isIFSubShift = EmbeddedStrings.ReadString(210971);
                    RefreshButton.Enabled = false;
                    lockButton.Enabled = false;
                    // The noise limiter range for this model follows ChannelCount rather than a
                    // fixed number. Its wheel partitions are set to the same value so that the two
                    // stay equal.
                    noiseLimiterSlider.Maximum = ChannelCount;
                    noiseLimiterSlider.MouseWheelBarPartitions = ChannelCount;
                    // Several sliders use DelayMilliseconds as their upper bound here. StepSlider
                    // starts at 5, so its span is DelayMilliseconds − 5, while the others start at
                    // 0 and span the full value.
                    StepSlider.Minimum = 5;
                    StepSlider.Maximum = DelayMilliseconds;
                    StepSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    voxGainSlider.Maximum = DelayMilliseconds;
                    voxGainSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Maximum = DelayMilliseconds;
                    delaySlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Minimum = 0;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = DelayMilliseconds;
                    volumeSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    voxDelaySlider.Minimum = 0;
                    // The VOX delay range is fixed at 0..33 with 33 wheel partitions, one per unit
                    // of the range.
                    voxDelaySlider.Maximum = 33;
                    voxDelaySlider.MouseWheelBarPartitions = 33;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = DelayMilliseconds;
                    processorSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    // levelSlider runs from 1 to 320. Its 319 wheel partitions equal Maximum −
                    // Minimum, so each partition is one unit.
                    levelSlider.Minimum = 1;
                    levelSlider.Maximum = 320;
                    levelSlider.MouseWheelBarPartitions = 319;
                    labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(23960);
                    labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(63149);
                    labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(23960);
                    labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(63149);
                    // The same context menu is attached to BandButtonMid2 in every model branch
                    // that sets it.
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 256.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 256.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17646);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17646);
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                    CalibrateButton.Enabled = false;
                    txwButton.Enabled = true;
                    ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
                    SlotButton4.Text = EmbeddedStrings.ReadString(129204);
                    SlotButton3.Text = EmbeddedStrings.ReadString(129307);
                    SlotButton2.Enabled = false;
                    slotSixButton.Visible = false;
                    SlotButton2.Enabled = false;
                    SlotButton1.Text = EmbeddedStrings.ReadString(24810);
                    // FineSlider is centred at 0 within −60..60. Its 120 partitions equal the
                    // span, so each wheel step is one unit.
                    FineSlider.Minimum = -60;
                    FineSlider.Maximum = 60;
                    FineSlider.Value = 0;
                    FineSlider.MouseWheelBarPartitions = 120;
                    SecondaryButton2.Text = EmbeddedStrings.ReadString(79147);
                    // bandwidthSlider runs 0..23 and starts at 12, roughly the middle of that
                    // range.
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Value = 12;
                    bandwidthSlider.MouseWheelBarPartitions = 23;
                    // For this model the first three sliders are disabled, while fourthSlider is
                    // set up with a 0..255 range further down.
                    firstSlider.Enabled = false;
                    secondSlider.Enabled = false;
                    thirdSlider.Enabled = false;
                    // SecondaryStatusButton is shown in the popup style and starts in
                    // inactiveColor. alertButton stays hidden for this model.
                    SecondaryStatusButton.Visible = true;
                    alertButton.Visible = false;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    SecondaryStatusButton.ForeColor = inactiveColor;
                    SecondaryStatusButton.Enabled = true;
                    fourthSlider.Maximum = 255;
                    fourthSlider.MouseWheelBarPartitions = 255;
                }

                // The ReadString(148357) model gets its own layout. It sets isAltMode again, shows
                // the two check boxes, disables the slot buttons instead of relabelling them, and
                // enables the three sliders that other models disable.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    isAltMode = true;
                    ValueLabel.Text = EmbeddedStrings.ReadString(79747);
                    isIFShift = EmbeddedStrings.ReadString(210952);
                    isIFSubShift = EmbeddedStrings.ReadString(210971);
                    RefreshButton.Enabled = false;
                    lockButton.Enabled = false;
                    noiseLimiterSlider.Maximum = ChannelCount;
                    noiseLimiterSlider.MouseWheelBarPartitions = ChannelCount;
                    autoCheckBox.Visible = true;
                    enableCheckBox.Visible = true;
                    StepSlider.Minimum = 5;
                    StepSlider.Maximum = DelayMilliseconds;
                    // Here StepSlider's wheel partitions are a fixed 95 rather than tracking
                    // DelayMilliseconds, while its minimum stays 5.
                    StepSlider.MouseWheelBarPartitions = 95;
                    voxGainSlider.Maximum = DelayMilliseconds;
                    voxGainSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Maximum = DelayMilliseconds;
                    delaySlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Minimum = 0;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = DelayMilliseconds;
                    volumeSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    voxDelaySlider.Minimum = 0;
                    voxDelaySlider.Maximum = 33;
                    voxDelaySlider.MouseWheelBarPartitions = 33;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = DelayMilliseconds;
                    processorSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    levelSlider.Minimum = 1;
                    levelSlider.Maximum = 320;
                    levelSlider.MouseWheelBarPartitions = 319;
                    labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17677);
                    labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(23813);
                    labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(211001);
                    labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17677);
                    labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(23813);
                    labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(263092);
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 256.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 256.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17646);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17646);
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                    CalibrateButton.Enabled = false;
                    txwButton.Enabled = true;
                    ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
                    // On this model the slot buttons are disabled rather than given texts.
                    // slotSixButton is hidden.
                    SlotButton4.Enabled = false;
                    SlotButton3.Enabled = false;
                    SlotButton2.Enabled = false;
                    slotSixButton.Visible = false;
                    SlotButton2.Enabled = false;
                    SlotButton1.Enabled = false;
                    slotFiveButton.Enabled = false;
                    statusLabel.Visible = false;
                    FineSlider.Minimum = -60;
                    FineSlider.Maximum = 60;
                    FineSlider.Value = 0;
                    FineSlider.MouseWheelBarPartitions = 120;
                    SecondaryButton2.Text = EmbeddedStrings.ReadString(79147);
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Value = 12;
                    bandwidthSlider.MouseWheelBarPartitions = 23;
                    SecondaryButton2.Text = EmbeddedStrings.ReadString(211012);
                    firstSlider.Enabled = true;
                    secondSlider.Enabled = true;
                    thirdSlider.Enabled = true;
                    SecondaryStatusButton.Visible = true;
                    alertButton.Visible = true;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    SecondaryStatusButton.ForeColor = inactiveColor;
                    SecondaryStatusButton.Enabled = true;
                    fourthSlider.Maximum = 255;
                    fourthSlider.MouseWheelBarPartitions = 255;
                    // thirdSlider and fourthSlider both get 0..255 ranges with 255 partitions,
                    // matching their enabled state in this branch.
                    thirdSlider.Maximum = 255;
                    thirdSlider.MouseWheelBarPartitions = 255;
                    RefreshButton.Enabled = false;
                    lockButton.Enabled = false;
                    levelSlider2.Minimum = 0;
                    // levelSlider2 runs 0..ChannelCount but uses a fixed 11 wheel partitions, so
                    // the partition count does not track the range.
                    levelSlider2.Maximum = ChannelCount;
                    levelSlider2.MouseWheelBarPartitions = 11;
                    // thirdLabel is moved to a fixed position and given new text, and the lock and
                    // mute labels are hidden for this model.
                    thirdLabel.Location = new Point(143, 96);
                    thirdLabel.Text = EmbeddedStrings.ReadString(211019);
                    LockLabel.Visible = false;
                    MuteLabel.Visible = false;
                    // When voice playback is turned off in settings, all five quick-memory message
                    // buttons are disabled. Otherwise they keep their current enabled state.
                    if (ElmeLix.Properties.Settings.Default.VoicePlayBackEnabled == false)
                    {
                        btnMessageQuickMemory1.Enabled = false;
                        btnMessageQuickMemory2.Enabled = false;
                        btnMessageQuickMemory3.Enabled = false;
                        btnMessageQuickMemory4.Enabled = false;
                        btnMessageQuickMemory5.Enabled = false;
                    }
                }

                // The ReadString(148301) model shows groupBButton. It shares most slider ranges
                // with the ReadString(54332) layout but disables txwButton and labels three slot
                // buttons.
                if (CurrentMode == EmbeddedStrings.ReadString(148301))
                {
                    groupBButton.Visible = true;
                    ValueLabel.Text = EmbeddedStrings.ReadString(79747);
                    isIFShift = EmbeddedStrings.ReadString(210952);
                    isIFSubShift = EmbeddedStrings.ReadString(210971);
                    lockButton.Enabled = false;
                    noiseLimiterSlider.Maximum = ChannelCount;
                    noiseLimiterSlider.MouseWheelBarPartitions = ChannelCount;
                    StepSlider.Minimum = 5;
                    StepSlider.Maximum = DelayMilliseconds;
                    StepSlider.MouseWheelBarPartitions = 95;
                    voxGainSlider.Maximum = DelayMilliseconds;
                    voxGainSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Maximum = DelayMilliseconds;
                    delaySlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Minimum = 0;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = DelayMilliseconds;
                    volumeSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    voxDelaySlider.Minimum = 0;
                    voxDelaySlider.Maximum = 33;
                    voxDelaySlider.MouseWheelBarPartitions = 33;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = DelayMilliseconds;
                    processorSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    levelSlider.Minimum = 1;
                    levelSlider.Maximum = 320;
                    levelSlider.MouseWheelBarPartitions = 319;
                    labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(23960);
                    labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(63149);
                    labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17646);
                    labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(23960);
                    labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(63149);
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 256.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 256.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17646);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(85420);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17646);
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                    CalibrateButton.Enabled = false;
                    txwButton.Enabled = false;
                    ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
                    SlotButton4.Text = EmbeddedStrings.ReadString(129204);
                    SlotButton3.Text = EmbeddedStrings.ReadString(129307);
                    SlotButton2.Text = EmbeddedStrings.ReadString(129404);
                    slotSixButton.Visible = false;
                    FineSlider.Minimum = -60;
                    FineSlider.Maximum = 60;
                    FineSlider.Value = 0;
                    FineSlider.MouseWheelBarPartitions = 120;
                    SecondaryButton2.Text = EmbeddedStrings.ReadString(79147);
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Value = 12;
                    bandwidthSlider.MouseWheelBarPartitions = 23;
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(148328))
                {
                    // The ReadString(148328) model differs from the previous one mainly in a fixed
                    // StepSlider range of 5..200, other buffer label texts, and the repositioned
                    // VFO A and B labels below.
                    groupBButton.Visible = true;
                    ValueLabel.Text = EmbeddedStrings.ReadString(79747);
                    isIFShift = EmbeddedStrings.ReadString(210952);
                    isIFSubShift = EmbeddedStrings.ReadString(210971);
                    lockButton.Enabled = false;
                    noiseLimiterSlider.Maximum = ChannelCount;
                    noiseLimiterSlider.MouseWheelBarPartitions = ChannelCount;
                    StepSlider.Minimum = 5;
                    StepSlider.Maximum = 200;
                    StepSlider.MouseWheelBarPartitions = 200;
                    voxGainSlider.Maximum = DelayMilliseconds;
                    voxGainSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Maximum = DelayMilliseconds;
                    delaySlider.MouseWheelBarPartitions = DelayMilliseconds;
                    delaySlider.Minimum = 0;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = DelayMilliseconds;
                    volumeSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    voxDelaySlider.Minimum = 0;
                    voxDelaySlider.Maximum = 33;
                    voxDelaySlider.MouseWheelBarPartitions = 33;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = DelayMilliseconds;
                    processorSlider.MouseWheelBarPartitions = DelayMilliseconds;
                    levelSlider.Minimum = 1;
                    levelSlider.Maximum = 320;
                    levelSlider.MouseWheelBarPartitions = 319;
                    labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17626);
                    labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24631);
                    labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(26298);
                    labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17626);
                    labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24631);
                    labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(26298);
                    // Both VFO label groups get identical positions and texts. This keeps the A
                    // and B displays aligned for this model.
                    vfoALabel1.Left = 160;
                    vfoALabel1.Top = 19;
                    vfoALabel2.Left = 28;
                    vfoALabel2.Top = 9;
                    vfoALabel3.Left = 65;
                    vfoALabel2.Text = EmbeddedStrings.ReadString(55814);
                    vfoALabel3.Text = EmbeddedStrings.ReadString(23813);
                    vfoALabel4.Text = EmbeddedStrings.ReadString(211040);
                    vfoALabel5.Text = EmbeddedStrings.ReadString(17646);
                    vfoALabel1.Text = EmbeddedStrings.ReadString(17636);
                    vfoBLabel1.Left = 160;
                    vfoBLabel1.Top = 19;
                    vfoBLabel2.Left = 28;
                    vfoBLabel2.Top = 9;
                    vfoBLabel3.Left = 65;
                    vfoBLabel2.Text = EmbeddedStrings.ReadString(55814);
                    vfoBLabel3.Text = EmbeddedStrings.ReadString(23813);
                    vfoBLabel4.Text = EmbeddedStrings.ReadString(211040);
                    vfoBLabel5.Text = EmbeddedStrings.ReadString(17646);
                    vfoBLabel1.Text = EmbeddedStrings.ReadString(17636);
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 256.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 256.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17616);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17616);
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                    CalibrateButton.Enabled = false;
                    txwButton.Enabled = false;
                    ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
                    SlotButton4.Text = EmbeddedStrings.ReadString(129204);
                    SlotButton3.Text = EmbeddedStrings.ReadString(129307);
                    SlotButton2.Text = EmbeddedStrings.ReadString(129404);
                    slotSixButton.Visible = false;
                    FineSlider.Minimum = -60;
                    FineSlider.Maximum = 60;
                    FineSlider.Value = 0;
                    FineSlider.MouseWheelBarPartitions = 120;
                    SecondaryButton2.Text = EmbeddedStrings.ReadString(79147);
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Value = 12;
                    bandwidthSlider.MouseWheelBarPartitions = 23;
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                {
                    // This model uses 0..255 ranges for most sliders instead of ChannelCount or
                    // DelayMilliseconds. Its gauges get a maximum of 128 rather than 256.
                    noiseLimiterSlider.Maximum = 255;
                    noiseLimiterSlider.MouseWheelBarPartitions = 255;
                    StepSlider.Minimum = 0;
                    StepSlider.Maximum = 255;
                    StepSlider.MouseWheelBarPartitions = 40;
                    voxGainSlider.Maximum = 255;
                    voxGainSlider.MouseWheelBarPartitions = 255;
                    delaySlider.Maximum = 255;
                    delaySlider.MouseWheelBarPartitions = 255;
                    delaySlider.Minimum = 0;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = 255;
                    volumeSlider.MouseWheelBarPartitions = 255;
                    // VOX delay runs 20..5000 here. The 4980 partitions equal Maximum − Minimum,
                    // so each wheel step is one unit.
                    voxDelaySlider.Minimum = 20;
                    voxDelaySlider.Maximum = 5000;
                    voxDelaySlider.MouseWheelBarPartitions = 4980;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = 255;
                    processorSlider.MouseWheelBarPartitions = 2355;
                    labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17626);
                    labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24631);
                    labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(26298);
                    labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17626);
                    labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(24200);
                    labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24631);
                    labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(26298);
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 128.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 128.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17616);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17616);
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42112))
                {
                    // FillPageTable is called with the same key that selected this branch, before
                    // any of its controls are set.
                    FillPageTable(EmbeddedStrings.ReadString(42112));
                    noiseLimiterSlider.Maximum = 255;
                    noiseLimiterSlider.MouseWheelBarPartitions = 255;
                    StepSlider.Minimum = 0;
                    StepSlider.Maximum = 255;
                    StepSlider.MouseWheelBarPartitions = 40;
                    voxGainSlider.Maximum = 255;
                    voxDelaySlider.MouseWheelBarPartitions = 255;
                    delaySlider.Maximum = 255;
                    delaySlider.Minimum = 0;
                    delaySlider.MouseWheelBarPartitions = 255;
                    volumeSlider.Minimum = 0;
                    volumeSlider.Maximum = 255;
                    volumeSlider.MouseWheelBarPartitions = 255;
                    voxDelaySlider.Minimum = 20;
                    voxDelaySlider.Maximum = 5000;
                    voxDelaySlider.MouseWheelBarPartitions = 4980;
                    processorSlider.Minimum = 0;
                    processorSlider.Maximum = 255;
                    processorSlider.MouseWheelBarPartitions = 255;
                    // The help menu item is disabled for this model only.
                    HelpMenuItem.Enabled = false;
                    // isFrequencyLocked chooses between two sets of buffer label texts for both A
                    // and B. The segmented labels are then set again after this if/else.
                    if (isFrequencyLocked)
                    {
                        labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17616);
                        labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(24631);
                        labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24775);
                        labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(24810);
                        labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17616);
                        labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(24631);
                        labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24775);
                        labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(24810);
                        labelSegmentedA0.Text = EmbeddedStrings.ReadString(23960);
                        labelSegmentedA1.Text = EmbeddedStrings.ReadString(17616);
                        labelSegmentedB0.Text = EmbeddedStrings.ReadString(23960);
                        labelSegmentedB1.Text = EmbeddedStrings.ReadString(17616);
                    }
                    else
                    {
                        labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17626);
                        labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24631);
                        labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(26298);
                        labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17626);
                        labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24631);
                        labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(26298);
                        labelSegmentedA0.Text = EmbeddedStrings.ReadString(23960);
                        labelSegmentedA1.Text = EmbeddedStrings.ReadString(17616);
                        labelSegmentedB0.Text = EmbeddedStrings.ReadString(23960);
                        labelSegmentedB1.Text = EmbeddedStrings.ReadString(17616);
                    }
                    BandButtonMid2.ContextMenuStrip = contextMenuMemoryMax;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)GaugeFour).Max = 128.0;
                    ((Mitov.InstrumentLab.ExternalAngularGauge)SignalGauge11).Max = 128.0;
                    labelSegmentedA0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedA1.Text = EmbeddedStrings.ReadString(17616);
                    labelSegmentedB0.Text = EmbeddedStrings.ReadString(23960);
                    labelSegmentedB1.Text = EmbeddedStrings.ReadString(17616);
                    // The keyer pitch slider is set to a 0..15 range top with 15 partitions for
                    // this model.
                    keyerPitchSlider.Maximum = 15;
                    keyerPitchSlider.MouseWheelBarPartitions = 15;
                    SlotButton1.Enabled = false;
                    slotFiveButton.Enabled = false;
                    bandwidthSlider.Minimum = 0;
                    // bandwidthSlider gets a wider 0..31 range here, compared with 0..23 in the
                    // other branches, and its starting value is left unchanged.
                    bandwidthSlider.Maximum = 31;
                    bandwidthSlider.MouseWheelBarPartitions = 31;
                    ChannelButton.Text = EmbeddedStrings.ReadString(75466);
                }

                // These two models disable the first three sliders. Neither has a layout block
                // above, so this is the only slider change made for them before the reads.
                if (CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(42139))
                {
                    firstSlider.Enabled = false;
                    secondSlider.Enabled = false;
                    thirdSlider.Enabled = false;
                }
                // Channel labels are applied only after every model-specific label text above is
                // set. Anything it writes is not overwritten by those blocks.
                ApplyChannelLabels();

                if (CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) ||
                    CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                {
                    // For these five models this command is sent before the first read. As with
                    // every call here that passes true, the reply is discarded.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
                }

                // isSecondaryMode is false only if the reply contains one of the two markers. An
                // empty or unrecognised reply sets it true, and later parsing and the
                // side-switching steps depend on this value.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
                if (text.Contains(EmbeddedStrings.ReadString(211047)) || text.Contains(EmbeddedStrings.ReadString(211054)))
                {
                    isSecondaryMode = false;
                }
                else
                {
                    isSecondaryMode = true;
                }

                // This runs after the model blocks, so for these models the stored ZinSpot setting
                // replaces whatever ChannelButton text those blocks set.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332) ||
                    CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                {
                    ChannelButton.Text = ElmeLix.Properties.Settings.Default.ZinSpot;
                }

                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    // For this model hasPendingUpdate is derived from the third character of the
                    // reply, with no marker check. A reply shorter than 3 characters makes
                    // Substring throw and ends startup through the catch.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
                    if (text.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                    {
                        hasPendingUpdate = true;
                        labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17677);
                        labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(23960);
                        labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(63149);
                        labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17677);
                        labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(23960);
                        labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(63149);
                    }
                    else
                    {
                        hasPendingUpdate = false;
                    }
                }

                // The opposite-band reply is cached here only. It is queried and parsed again
                // after the VFO reads further down.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                if (text.Contains(EmbeddedStrings.ReadString(51612)))
                {
                    oiOppositeBandInfo = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                if (text.Contains(EmbeddedStrings.ReadString(51626)))
                {
                    mdCached = text;
                    // mdMode keeps the two characters at indexes 2 and 3. For a reply "AB12;" it
                    // becomes "12", while mdCached keeps the whole reply.
                    mdMode = text.Substring(2, 2);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                if (text.Contains(EmbeddedStrings.ReadString(40213)))
                {
                    txSet = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
                if (text.Contains(EmbeddedStrings.ReadString(51645)))
                {
                    // The toggle button is updated from the reply before the reply is cached in
                    // AtuStatus.
                    UpdateToggleButton(text);
                    AtuStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
                if (text.Contains(EmbeddedStrings.ReadString(51659)))
                {
                    UpdateGainLevel(text);
                    agAudio = text;
                }
                // The antenna query is skipped for the ReadString(148357) model, so anAntenna
                // keeps whatever value it already had.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68505), false);
                    if (text.Contains(EmbeddedStrings.ReadString(211061)))
                    {
                        SetRxAntennaState(text);
                        anAntenna = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
                if (text.Contains(EmbeddedStrings.ReadString(51673)))
                {
                    bcAutoNotch = text;
                    UpdateSubAntennaButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
                if (text.Contains(EmbeddedStrings.ReadString(51685)))
                {
                    biBreakIn = text;
                    UpdateTxButton(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
                if (text.Contains(EmbeddedStrings.ReadString(51701)))
                {
                    bpManualNotch = text;
                    ApplyMessage(text);
                }
                // The second notch query is skipped for the ReadString(148357) model. Both notch
                // replies pass through ApplyMessage when it does run.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51701)))
                    {
                        bpManualNotchLevel = text;
                        ApplyMessage(text);
                    }
                }
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    // For this model two status replies are passed to UpdateStatus without any
                    // marker check, so even an empty reply reaches the helper.
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    UpdateStatus(text);
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(211066), false);
                    UpdateStatus(text);
                }

                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    // Models other than ReadString(148357) get a fixed tone value with no query.
                    // The queried path first resets ctcssTone to its default, so an unmarked reply
                    // keeps that default.
                    ctcssTone = EmbeddedStrings.ReadString(211079);
                }
                else
                {
                    ctcssTone = EmbeddedStrings.ReadString(210937);
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                    if (text.Contains(EmbeddedStrings.ReadString(67817)))
                    {
                        ctcssTone = text;
                    }

                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(211099), false);
                    if (text.Contains(EmbeddedStrings.ReadString(67817)))
                    {
                        ctcssSubTone = text;
                    }
                }

                // The three contour fields get defaults first so they hold a value even when the
                // radio gives no marked reply. Only coContourAPF is later replaced by a reply.
                coContourAPF = EmbeddedStrings.ReadString(51717);
                coContourLevel = EmbeddedStrings.ReadString(51730);
                coAPFLevel = EmbeddedStrings.ReadString(51743);
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
                if (text.Contains(EmbeddedStrings.ReadString(51767)))
                {
                    coContourAPF = text;
                    if (text.Contains(EmbeddedStrings.ReadString(211110)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
                    }
                    else if (text.Contains(EmbeddedStrings.ReadString(211123)))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
                    }
                }

                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
                if (text.Contains(EmbeddedStrings.ReadString(51846)))
                {
                    cwSideTone = text;
                    ApplyPrimaryButtonStyle2(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                if (text.Contains(EmbeddedStrings.ReadString(40905)))
                {
                    text = ExtractVfoAFrequency(text);
                    faFrequency = text;
                    frequency = Convert.ToDouble(text);
                    text = frequency.ToString();
                    ApplyPrimaryFrequency(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                if (text.Contains(EmbeddedStrings.ReadString(42166)))
                {
                    // VFO B follows the same pattern as VFO A. fbFrequency keeps the raw extracted
                    // text and the display gets the normalised number.
                    text = ExtractVfoBFrequency(text);
                    fbFrequency = text;
                    frequency = Convert.ToDouble(text);
                    text = frequency.ToString();
                    ApplySecondaryFrequency(text);
                }
                // The function reply is fetched a second time and applied. The first fetch only
                // set isSecondaryMode, and a third fetch near the end re-applies it after all side
                // switching.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
                if (text.Contains(EmbeddedStrings.ReadString(211136)))
                {
                    frFunctionRX = text;
                    ApplyCommand(text);
                }
                // The opposite-band reply is parsed by fixed character positions. The frequency
                // field width and the mode character index depend on isAltMode and on whether the
                // model is ReadString(148357). A reply shorter than the largest index used throws
                // into the catch.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                if (text.Contains(EmbeddedStrings.ReadString(51612)))
                {
                    oiOppositeBandInfo = text;
                    string subValue;
                    if (CurrentMode != EmbeddedStrings.ReadString(148357))
                    {
                        if (isAltMode)
                        {
                            // isAltMode replies hold a 9-character frequency at index 5 and the
                            // mode character at index 21. Otherwise the frequency has 8 characters
                            // and the mode is at index 20.
                            subValue = text.Substring(5, 9);
                        }
                        else
                        {
                            subValue = text.Substring(5, 8);
                        }
                        fbFrequency = subValue;
                        frequency = Convert.ToDouble(subValue);
                        subValue = frequency.ToString();
                        ApplySecondaryFrequency(subValue);
                        if (isAltMode)
                        {
                            subValue = text.Substring(21, 1);
                        }
                        else
                        {
                            subValue = text.Substring(20, 1);
                        }
                        // The cached sub-mode is a fixed prefix plus the single mode character.
                        // The prefix differs between the ReadString(42139)/ReadString(42068)
                        // models and all others.
                        if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                        {
                            mdSubCached = EmbeddedStrings.ReadString(72249) + subValue;
                        }
                        else
                        {
                            mdSubCached = EmbeddedStrings.ReadString(156095) + subValue;
                        }
                        if (isSecondaryMode)
                        {
                            // In secondary mode, the character at index 3 of the composed value is
                            // compared with two keys. A match sets the sub narrow status to a
                            // fixed value.
                            if (mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54778) || mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54784))
                            {
                                naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
                            }
                        }
                        oiOppositeBandInfo = text;
                    }
                    else
                    {
                        // For the ReadString(148357) model the frequency starts at index 7. Only
                        // fbFrequency and the sub-mode are set here; the display is refreshed from
                        // oiOppositeBandInfo in the final block, and only when isSecondaryMode is
                        // true.
                        subValue = text.Substring(7, 9);
                        fbFrequency = subValue;
                        frequency = Convert.ToDouble(subValue);
                        subValue = frequency.ToString();
                        subValue = text.Substring(21, 1);
                        mdSubCached = EmbeddedStrings.ReadString(156095) + subValue;
                        if (isSecondaryMode)
                        {
                            if (mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54778) || mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54784))
                            {
                                naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
                            }
                        }
                    }
                }
                // The fast-step query is skipped for the ReadString(148357) model.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51872)))
                    {
                        fsFastStep = text;
                    }
                }
                // The ReadString(54332) model reads its split state with a different command and a
                // strict length check further down, so this query is skipped for it.
                if (CurrentMode != EmbeddedStrings.ReadString(54332))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51884)))
                    {
                        UpdateMemoryButton(text);
                        ftSplit = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                if (text.Contains(EmbeddedStrings.ReadString(51898)))
                {
                    UpdateDetailButton(text);
                    Agc = text;
                }
                else
                {
                    // With no marked AGC reply, Agc falls back to a fixed default so that later
                    // code always finds a value in it.
                    Agc = EmbeddedStrings.ReadString(51903);
                }

                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                if (text.Contains(EmbeddedStrings.ReadString(51919)))
                {
                    // The memory-channel flag position in the info reply depends on the model:
                    // index 22 for isAltMode models other than ReadString(148357), indexes 23 and
                    // 24 for that model, and index 21 otherwise.
                    if (isAltMode && CurrentMode != EmbeddedStrings.ReadString(148357))
                    {
                        ifGeneralInfo = text;
                        if (ifGeneralInfo.Substring(22, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            channelCaption.Visible = false;
                            recordLabel.Visible = false;
                        }
                        else
                        {
                            channelCaption.Visible = true;
                            // The channel number is the three characters at indexes 2–4, stored
                            // behind a fixed prefix and shown in channelValue.
                            mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
                            channelValue.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                            // The three-digit channel is 1-based and the table is 0-based. For
                            // example, "005" reads row 4 of ChannelTable2. A "000" channel gives
                            // index −1 and, like a number past the last row, throws into the
                            // catch.
                            string s = ChannelTable2.Rows[Convert.ToInt32(mcMemoryChannel.Substring(2, 3)) - 1].Field<string>(EmbeddedStrings.ReadString(49888));
                            recordLabel.Text = s;
                            recordLabel.Visible = true;
                        }
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        ifGeneralInfo = text;
                        // This model hides the channel caption in two cases: when index 23 holds
                        // one key or when index 24 holds another. It never looks up recordLabel.
                        if (ifGeneralInfo.Substring(23, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            channelCaption.Visible = false;
                        }
                        else if (text.Substring(24, 1) == EmbeddedStrings.ReadString(151769))
                        {
                            channelCaption.Visible = false;
                        }
                        else
                        {
                            channelCaption.Visible = true;
                            mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
                            channelValue.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                        }
                    }
                    else
                    {
                        ifGeneralInfo = text;
                        // Models that are not isAltMode read the flag at index 21 and otherwise
                        // share the lookup of the isAltMode path.
                        if (ifGeneralInfo.Substring(21, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            channelCaption.Visible = false;
                            recordLabel.Visible = false;
                        }
                        else
                        {
                            channelCaption.Visible = true;
                            mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
                            channelValue.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
                            string s = ChannelTable2.Rows[Convert.ToInt32(mcMemoryChannel.Substring(2, 3)) - 1].Field<string>(EmbeddedStrings.ReadString(49888));
                            recordLabel.Text = s;
                            recordLabel.Visible = true;
                        }
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                if (text.Contains(EmbeddedStrings.ReadString(51949)))
                {
                    // The same IF shift reply seeds both the main and sub fields. The
                    // dual-receiver steps below later overwrite the sub field with a reply read on
                    // the other side.
                    isIFShift = text;
                    isIFSubShift = text;
                    UpdateStepSlider(text);
                }
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    // The keyer query runs for every model except ReadString(148357).
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
                    if (text.Contains(EmbeddedStrings.ReadString(51961)))
                    {
                        UpdateButtonStyle(text);
                        krKeyer = text;
                    }
                }
                // The five keyer message slots are read one after another and all use the same
                // marker. Each slot keeps its previous content when its reply is unmarked.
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
                    UpdateSecondSlider(text);
                    kpKeyerPitch = text;
                }
                // A marked reply here replaces the fixed ksKeyerSpeed value set in the model
                // blocks. An unmarked reply leaves that fixed value.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
                if (text.Contains(EmbeddedStrings.ReadString(52035)))
                {
                    UpdateKeyerSpeedSlider(text);
                    ksKeyerSpeed = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
                if (text.Contains(EmbeddedStrings.ReadString(52047)))
                {
                    lkLock = text;
                    UpdateLockState(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
                if (text.Contains(EmbeddedStrings.ReadString(52059)))
                {
                    UpdateVolume(text);
                    mgMicGain = text;
                }
                else
                {
                    // With no marked mic gain reply, mgMicGain falls back to a fixed default.
                    mgMicGain = EmbeddedStrings.ReadString(52064);
                }
                // The monitor status and monitor level replies both go through UpdateThreshold, so
                // the level reply, read second, is the one the helper sees last.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorStatus = text;
                    UpdateThreshold(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
                if (text.Contains(EmbeddedStrings.ReadString(52084)))
                {
                    mlMonitorLevel = text;
                    UpdateThreshold(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
                if (text.Contains(EmbeddedStrings.ReadString(52105)))
                {
                    mxMoxStatus = text;
                    RelayUpdate(text);
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                if (text.Contains(EmbeddedStrings.ReadString(52117)))
                {
                    meterType = text;
                    ShowPanel(text);
                }
                // Both the main and sub narrow fields take this reply. The sub value may later be
                // replaced by the sub-receiver read, and the button update is skipped for the
                // ReadString(148357) model.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                if (text.Contains(EmbeddedStrings.ReadString(52131)))
                {
                    naNarrowStatus = text;
                    naSubNarrowStatus = text;
                    if (CurrentMode != EmbeddedStrings.ReadString(148357))
                    {
                        UpdateSecondaryButton(text);
                    }
                }
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52145)))
                    {
                        nbStatus = text;
                        UpdateVolumeControls(text);
                    }
                }
                // One reply fills both the noise-limiter and noise-blanker level fields before
                // updating the slider.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
                if (text.Contains(EmbeddedStrings.ReadString(52159)))
                {
                    nlLevel = text;
                    nbNoiseBlankerLevel = text;
                    UpdateVolumeSlider(text);
                }
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52173)))
                    {
                        nrNoiseReductionStatus = text;
                        UpdateRepeatControls(text);
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
                if (text.Contains(EmbeddedStrings.ReadString(52187)))
                {
                    // For the ReadString(148357) model the reply is checked but its content is
                    // ignored, and the offset is reset to the default assigned at the start.
                    if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        osRepeaterOffset = EmbeddedStrings.ReadString(69179);
                    }
                    else
                    {
                        osRepeaterOffset = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), false);
                if (text.Contains(EmbeddedStrings.ReadString(67801)))
                {
                    ctRepeaterTone = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
                if (text.Contains(EmbeddedStrings.ReadString(52201)))
                {
                    UpdateStatusButton(text);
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
                    // This second pending-update check runs for every model and requires the
                    // marker first. On the ReadString(148357) model it repeats the label changes
                    // made by the earlier unchecked read.
                    if (text.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                    {
                        hasPendingUpdate = true;
                        labelBufferButtonLabelA.Text = EmbeddedStrings.ReadString(17677);
                        labelBufferMemoryLabelA.Text = EmbeddedStrings.ReadString(23960);
                        labelBufferInformationLabelA.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferChannelLabelA.Text = EmbeddedStrings.ReadString(63149);
                        labelBufferButtonLabelB.Text = EmbeddedStrings.ReadString(17677);
                        labelBufferMemoryLabelB.Text = EmbeddedStrings.ReadString(23960);
                        labelBufferInformationLabelB.Text = EmbeddedStrings.ReadString(24200);
                        labelBufferChannelLabelB.Text = EmbeddedStrings.ReadString(63149);
                    }
                    else
                    {
                        hasPendingUpdate = false;
                    }
                    UpdateSlider(text);
                    pcRequestPowerOut = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
                if (text.Contains(EmbeddedStrings.ReadString(52239)))
                {
                    UpdateProcessorLevel(text);
                    plProcessorLevel = text;
                }
                // The ReadString(42139) and ReadString(42068) models query processor and equalizer
                // separately. All other models take one reply for both fields.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52253)))
                    {
                        UpdateProcessorStatus(text);
                        prProcessorStatus = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52253)))
                    {
                        UpdateProcessorStatus(text);
                        prEqualizerStatus = text;
                    }
                }
                else
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68564), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52253)))
                    {
                        UpdateProcessorStatus(text);
                        prProcessorStatus = text;
                        prEqualizerStatus = text;
                    }
                }
                // Attenuator and roofing filter are queried for every model except
                // ReadString(148357). For that model both fields keep their previous values.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52276)))
                    {
                        ApplyStatus(text);
                        raAttenuator = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68600), false);
                    if (text.Contains(EmbeddedStrings.ReadString(79015)))
                    {
                        UpdateButtonStates(text);
                        rfRoofingFilter = text;
                    }
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
                if (text.Contains(EmbeddedStrings.ReadString(52290)))
                {
                    UpdateSecondLevel(text);
                    rgRFGain = text;
                }

                // The nine information slots are read only when isAltMode is false. The
                // ReadString(42112) model reads just the first six.
                if (!isAltMode)
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation0 = text;
                        // The status is shown only when the whole reply equals the key exactly. A
                        // reply that merely contains it is still stored but shows nothing.
                        if (RadioInformation0 == EmbeddedStrings.ReadString(52309))
                        {
                            SetStatusVisible(EmbeddedStrings.ReadString(52309));
                        }
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68675), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation1 = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68684), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation2 = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68693), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation3 = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68702), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation4 = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(68711), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation5 = text;
                    }
                    if (CurrentMode != EmbeddedStrings.ReadString(42112))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68720), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation6 = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68729), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation7 = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(211150), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation8 = text;
                        }
                    }
                }

                // A marked noise-reduction level reply is stored and also moves the level slider.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
                if (text.Contains(EmbeddedStrings.ReadString(52327)))
                {
                    nrNoiseReductionLevel = text;
                    UpdateLevelSlider(text);
                }

                // Ten meter readings are cached, but only the first is also passed to
                // ProcessReading. All ten use the same marker.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52332), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ProcessReading(text);
                    ReadMeter0 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52346), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter1 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter2 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter3 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter4 = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter5 = text;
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
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(211159), false);
                if (text.Contains(EmbeddedStrings.ReadString(52341)))
                {
                    ReadMeter9 = text;
                }
                // The clarifier is read with a different command and marker for the
                // ReadString(148357) model. That path sets a fixed default when the reply is
                // unmarked; the other path keeps the old value.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52428)))
                    {
                        rsRadioStatus = text;
                    }
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52440)))
                    {
                        UpdateRxClarifierStatus(text);
                        rtClarifierStatus = text;
                    }
                }
                else
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52458)))
                    {
                        UpdateRxClarifierStatus(text);
                        rtClarifierStatus = text;
                    }
                    else
                    {
                        rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                    }
                }
                // Scan and QSK delay replies are only cached and update no control here.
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
                    ApplyBandUpdate(text);
                    shWidth = text;
                }
                else
                {
                    // With no marked width reply, shWidth falls back to a fixed default.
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
                    // The squelch reply is cached and also handed to SetFrequencyValue.
                    SetFrequencyValue(text);
                }
                // The span and scope-mode reads below run only when the ConnectionType setting
                // equals ReadString(51021).
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(67833), false);
                    // Short-circuit evaluation means Substring is reached only for replies longer
                    // than 4 characters, so both index 3 and index 4 exist.
                    if (text.Length > 4 && text.Substring(3, 1) == EmbeddedStrings.ReadString(23813))
                    {
                        // The single character at index 4 selects one of ten spans, from 1 up to
                        // 1000. A character matching none of the keys leaves sculanSpan at its
                        // previous value.
                        string a = text.Substring(4, 1);
                        if (a == EmbeddedStrings.ReadString(23807))
                        {
                            sculanSpan = 1.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(17677))
                        {
                            sculanSpan = 2.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(17654))
                        {
                            sculanSpan = 5.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(17680))
                        {
                            sculanSpan = 10.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(23810))
                        {
                            sculanSpan = 20.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(23813))
                        {
                            sculanSpan = 50.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(17651))
                        {
                            sculanSpan = 100.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(23816))
                        {
                            sculanSpan = 200.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(23819))
                        {
                            sculanSpan = 500.0;
                        }
                        else if (a == EmbeddedStrings.ReadString(23822))
                        {
                            sculanSpan = 1000.0;
                        }
                    }
                    // The VFO B span uses the same length guard and mapping as the main span. It
                    // is skipped for the ReadString(54332) model.
                    if (CurrentMode != EmbeddedStrings.ReadString(54332))
                    {
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(263101), false);
                        if (text.Length > 4 && text.Substring(3, 1) == EmbeddedStrings.ReadString(23813))
                        {
                            string a = text.Substring(4, 1);
                            if (a == EmbeddedStrings.ReadString(23807))
                            {
                                sculanSpanVFOB = 1.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(17677))
                            {
                                sculanSpanVFOB = 2.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(17654))
                            {
                                sculanSpanVFOB = 5.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(17680))
                            {
                                sculanSpanVFOB = 10.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(23810))
                            {
                                sculanSpanVFOB = 20.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(23813))
                            {
                                sculanSpanVFOB = 50.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(17651))
                            {
                                sculanSpanVFOB = 100.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(23816))
                            {
                                sculanSpanVFOB = 200.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(23819))
                            {
                                sculanSpanVFOB = 500.0;
                            }
                            else if (a == EmbeddedStrings.ReadString(23822))
                            {
                                sculanSpanVFOB = 1000.0;
                            }
                        }
                    }

                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(67844), false);
                    // The scope mode needs a different key at index 3 than the span reads. Index 4
                    // then maps to one of three modes, with a fixed fallback for any other
                    // character.
                    if (text.Length > 4 && text.Substring(3, 1) == EmbeddedStrings.ReadString(17651))
                    {
                        string a = text.Substring(4, 1);
                        if (a == EmbeddedStrings.ReadString(23807))
                        {
                            sculanMode = EmbeddedStrings.ReadString(54165);
                        }
                        else if (a == EmbeddedStrings.ReadString(17677))
                        {
                            sculanMode = EmbeddedStrings.ReadString(54203);
                        }
                        else if (a == EmbeddedStrings.ReadString(17654))
                        {
                            sculanMode = EmbeddedStrings.ReadString(54216);
                        }
                        else
                        {
                            sculanMode = EmbeddedStrings.ReadString(52131);
                        }
                    }
                }
                // The TX status read and the filter-style read below run only when isAltMode is
                // false.
                if (!isAltMode)
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52547)))
                    {
                        ApplyPrimaryButtonStyle(text);
                        tsTXWStatus = text;
                    }
                }
                // The PLL status is cached for every model except ReadString(148357).
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
                    if (text.Contains(EmbeddedStrings.ReadString(52559)))
                    {
                        ulUnlockPLLStatus = text;
                    }
                }
                if (!isAltMode)
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(211168), false);
                    if (text.Contains(EmbeddedStrings.ReadString(211177)))
                    {
                        ApplyFilterStyle(text);
                    }
                }
                // The VFO-select reply is stored and passed to ApplyCommand, the same helper used
                // for the function reply.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
                if (text.Contains(EmbeddedStrings.ReadString(67711)))
                {
                    ApplyCommand(text);
                    vsVFOSelect = text;
                }
                // VOX status, gain and delay are three separate queries, and all three replies go
                // through ApplyStatusUpdate.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
                if (text.Contains(EmbeddedStrings.ReadString(52571)))
                {
                    ApplyStatusUpdate(text);
                    voxStatus = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
                if (text.Contains(EmbeddedStrings.ReadString(52583)))
                {
                    ApplyStatusUpdate(text);
                    voxGain = text;
                }
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
                if (text.Contains(EmbeddedStrings.ReadString(52595)))
                {
                    ApplyStatusUpdate(text);
                    voxDelay = text;
                }
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
                    // Besides the marker, the clarifier reply must be exactly 3 characters long.
                    // The ReadString(148357) model gets a fixed value without querying.
                    if (text.Contains(EmbeddedStrings.ReadString(52607)) && text.Length == 3)
                    {
                        UpdateTxClarifierStatus(text);
                        xtClarifierStatus = text;
                    }
                }
                else
                {
                    xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                }

                if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    text = radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
                    // This is the ReadString(54332) replacement for the split read skipped
                    // earlier, with the same exact 3-character length requirement.
                    if (text.Contains(EmbeddedStrings.ReadString(131390)) && text.Length == 3)
                    {
                        UpdateMemoryButton(text);
                        ftSplit = text;
                    }
                }

                // The ReadString(42139) and ReadString(42068) models hold separate settings for
                // each side. The side the radio is not on is read by sending one switch command,
                // reading, then sending the other.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    if (!isSecondaryMode)
                    {
                        // When not in secondary mode, the switch command is sent, the flag is set
                        // true for the reads, and both are reversed at the end. The flag ends at
                        // the value it started with.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(211182), true);
                        isSecondaryMode = true;
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51626)))
                        {
                            mdSubCached = text;
                            // As with mdMode, only the characters at indexes 2 and 3 are kept in
                            // mdSubMode.
                            mdSubMode = text.Substring(2, 2);
                            RefreshButtonStyles(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52496)))
                        {
                            ApplyBandUpdate(text);
                            shSubWidth = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51949)))
                        {
                            isIFSubShift = text;
                            UpdateStepSlider(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51898)))
                        {
                            UpdateDetailButton(text);
                            gtSubAGC = text;
                        }
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                        isSecondaryMode = false;
                    }
                    else
                    {
                        // When already in secondary mode, the opposite switch is used. The
                        // main-side settings are read with the flag false, then the radio and the
                        // flag are switched back to secondary.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                        isSecondaryMode = false;
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51626)))
                        {
                            mdCached = text;
                            mdMode = text.Substring(2, 2);
                            RefreshButtonStyles(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52496)))
                        {
                            ApplyBandUpdate(text);
                            shWidth = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51949)))
                        {
                            isIFShift = text;
                            UpdateStepSlider(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51898)))
                        {
                            UpdateDetailButton(text);
                            Agc = text;
                        }
                        // While on the main side, this query reads the sub AGC using the same
                        // marker as the main AGC read.
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51898)))
                        {
                            UpdateDetailStatus(text);
                            gtSubAGC = text;
                        }
                        radioLink.SendCommand(EmbeddedStrings.ReadString(211182), true);
                        isSecondaryMode = true;
                    }
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // For the ReadString(54332) model, an exact match of the VFO-select reply
                    // triggers one extra command. The split state is then re-read and passed to
                    // UpdateMemoryButton without a marker check.
                    string vfoState = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
                    if (vfoState == EmbeddedStrings.ReadString(211191))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
                    }
                    vfoState = radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
                    UpdateMemoryButton(vfoState);
                }
                else
                {
                    // These five models read the sub-receiver settings through dedicated sub
                    // commands instead of switching sides. Models outside both lists skip every
                    // sub read.
                    if (CurrentMode == EmbeddedStrings.ReadString(148357) || CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) ||
                        CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                    {
                        // Two audio reads both write agSubAudio. If the second one is marked, it
                        // replaces the first, with a command sent between them.
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(211450), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51659)))
                        {
                            UpdateMainGainLevel(text);
                            agSubAudio = text;
                        }
                        radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68847), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51626)))
                        {
                            mdSubCached = text;
                            mdSubMode = text.Substring(2, 2);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68747), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51659)))
                        {
                            UpdateMainGainLevel(text);
                            agSubAudio = text;
                        }
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(68756), false);
                            if (text.Contains(EmbeddedStrings.ReadString(211061)))
                            {
                                SetRxAntennaState(text);
                                anSubAntenna = text;
                            }
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68765), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51673)))
                        {
                            bcSubAutoNotch = text;
                            UpdateSubAntennaButton(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68774), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51701)))
                        {
                            bpSubManualNotch = text;
                            ApplyMessage(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68785), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51701)))
                        {
                            bpSubManualNotchLevel = text;
                            ApplyMessage(text);
                        }
                        // The sub contour fields receive defaults before the query, mirroring the
                        // main contour defaults, so they hold values even without a marked reply.
                        coSubContourAPF = EmbeddedStrings.ReadString(211459);
                        coSubContourLevel = EmbeddedStrings.ReadString(211472);
                        coSubAPFLevel = EmbeddedStrings.ReadString(211485);
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68796), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51767)))
                        {
                            coSubContourAPF = text;
                            if (text.Contains(EmbeddedStrings.ReadString(211498)))
                            {
                                text = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), false);
                            }
                            else if (text.Contains(EmbeddedStrings.ReadString(211511)))
                            {
                                text = radioLink.SendCommand(EmbeddedStrings.ReadString(68818), false);
                            }
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51898)))
                        {
                            UpdateDetailStatus(text);
                            gtSubAGC = text;
                        }
                        else
                        {
                            // With no marked sub AGC reply, gtSubAGC falls back to the same
                            // default used for the main AGC.
                            gtSubAGC = EmbeddedStrings.ReadString(51903);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68838), false);
                        if (text.Contains(EmbeddedStrings.ReadString(51949)))
                        {
                            isIFSubShift = text;
                            UpdateStepSlider(text);
                        }
                        // The two option-box reads run only when isAltMode is false and both use
                        // the same marker.
                        if (!isAltMode)
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(211524), false);
                            if (text.Contains(EmbeddedStrings.ReadString(211537)))
                            {
                                UpdateOptionBoxes(text);
                            }
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(211542), false);
                            if (text.Contains(EmbeddedStrings.ReadString(211537)))
                            {
                                UpdateOptionBoxes(text);
                            }
                        }
                        // Sub narrow and sub noise-blanker are skipped for the ReadString(148357)
                        // model, as the main versions were.
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(68856), false);
                            if (text.Contains(EmbeddedStrings.ReadString(52131)))
                            {
                                naSubNarrowStatus = text;
                                UpdateSecondaryButton(text);
                            }
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(68865), false);
                            if (text.Contains(EmbeddedStrings.ReadString(52145)))
                            {
                                nbSubStatus = text;
                                UpdateVolumeControls(text);
                            }
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68874), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52159)))
                        {
                            nlSubLevel = text;
                            nbSubNoiseBlankerLevel = text;
                            UpdateVolumeSlider(text);
                        }
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(68883), false);
                            if (text.Contains(EmbeddedStrings.ReadString(52173)))
                            {
                                nrNoiseReductionSubStatus = text;
                                UpdateRepeatControls(text);
                            }
                        }
                        // The sub repeater offset and tone are plain cached replies with no
                        // control update.
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(211555), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52187)))
                        {
                            osSubRepeaterOffset = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(211564), false);
                        if (text.Contains(EmbeddedStrings.ReadString(67801)))
                        {
                            ctSubRepeaterTone = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68892), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52201)))
                        {
                            UpdateStatusButton(text);
                            paSubPreAmp = text;
                        }
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(68901), false);
                            if (text.Contains(EmbeddedStrings.ReadString(52276)))
                            {
                                ApplyStatus(text);
                                raSubAttenuator = text;
                            }
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(211573), false);
                            if (text.Contains(EmbeddedStrings.ReadString(79015)))
                            {
                                UpdateButtonStates(text);
                                rfSubRoofingFilter = text;
                            }
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68910), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52290)))
                        {
                            UpdateSecondMainLevel(text);
                            rgSubRFGain = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68919), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52327)))
                        {
                            nrNoiseReductionSubLevel = text;
                            UpdateLevelSlider(text);
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68928), false);
                        // The flag is forced true only while the sub width reply is applied, then
                        // set back. The radio itself is not switched here, so no command
                        // accompanies this change.
                        if (!isSecondaryMode)
                        {
                            isSecondaryMode = true;
                            if (text.Contains(EmbeddedStrings.ReadString(52496)))
                            {
                                ApplyBandUpdate(text);
                                shSubWidth = text;
                            }
                            else
                            {
                                // With no marked sub width reply, shSubWidth falls back to a fixed
                                // default on either branch.
                                shSubWidth = EmbeddedStrings.ReadString(211582);
                            }
                            isSecondaryMode = false;
                        }
                        else
                        {
                            if (text.Contains(EmbeddedStrings.ReadString(52496)))
                            {
                                ApplyBandUpdate(text);
                                shSubWidth = text;
                            }
                            else
                            {
                                shSubWidth = EmbeddedStrings.ReadString(211582);
                            }
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68937), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSubSMeter = text;
                        }
                        text = radioLink.SendCommand(EmbeddedStrings.ReadString(68946), false);
                        if (text.Contains(EmbeddedStrings.ReadString(52535)))
                        {
                            sqSubSquelch = text;
                            // A marked sub squelch reply is cached and passed to
                            // SetSecondaryValue.
                            SetSecondaryValue(text);
                        }
                        if (!isAltMode)
                        {
                            text = radioLink.SendCommand(EmbeddedStrings.ReadString(211593), false);
                            if (text.Contains(EmbeddedStrings.ReadString(211177)))
                            {
                                ApplyFilterStyle(text);
                            }
                        }
                    }
                }

                // The function reply is read a third time, after all switching. The secondary
                // display is then refreshed from the cached opposite-band reply rather than from a
                // new query.
                text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
                if (text.Contains(EmbeddedStrings.ReadString(211136)))
                {
                    frFunctionRX = text;
                    ApplyCommand(text);
                    if (isSecondaryMode)
                    {
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            // The offsets depend on the reply layout. isAltMode models carry a
                            // 9-character frequency at offset 5, the others an 8-character one at
                            // offset 5, and the model checked at 1754 uses 9 characters at offset
                            // 7. These must stay the same as the offsets used at 711–750.
                            if (isAltMode)
                            {
                                text = oiOppositeBandInfo.Substring(5, 9);
                                ApplySecondaryFrequency(text);
                            }
                            else
                            {
                                text = oiOppositeBandInfo.Substring(5, 8);
                                ApplySecondaryFrequency(text);
                            }
                        }
                        else
                        {
                            text = oiOppositeBandInfo.Substring(7, 9);
                            ApplySecondaryFrequency(text);
                        }
                    }
                }

                // This last command, with its reply discarded, leaves the radio in a fixed state
                // for each model group: the same command sent before the first read for the five
                // listed models, and the other switch command for the rest.
                if (CurrentMode == EmbeddedStrings.ReadString(148357) || CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) ||
                    CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
                }
                else
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
                }

                // The splash form is closed here once every read has succeeded, or in the catch
                // block if one fails. isUpdating is then set, which enables the periodic
                // processing elsewhere that checks it.
                auxiliaryForm.Close();
                isUpdating = true;
                // Opacity and audio volume are set to full only when the ConnectionType setting
                // matches ReadString(51021). Both values are left alone for other connection
                // types.
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                    // The channel list menu is enabled only when the mode name contains the
                    // ReadString(54178) key.
                    if (CurrentMode.Contains(EmbeddedStrings.ReadString(54178)))
                    {
                        MenuChannelList.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The null check covers failures that happen before the splash is created, such as
                // in the update check or model detection.
                if (auxiliaryForm != null)
                {
                    auxiliaryForm.Close();
                }
                // isUpdating is set here too, so the form carries on with whatever state was read
                // before the failure. Opacity and volume are restored under the same
                // connection-type condition as on success.
                isUpdating = true;
                if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    Opacity = 1.0;
                    radioLink.AudioOutput.Volume = 1f;
                }
                // The error is written to the log only while IsActive is true. Otherwise the
                // exception is swallowed with no record.
                if (IsActive)
                {
                    string commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // The log path is built by appending a fixed relative name to the machine-wide
                    // CommonApplicationData folder.
                    string path = commonApplicationData + EmbeddedStrings.ReadString(52612);
                    if (File.Exists(path))
                    {
                        long num = new FileInfo(path).Length;
                        // The 10485760-byte cap is 10 MiB. For example, a 12 MB log is deleted and
                        // the following append starts a new file, while a 9 MB log keeps growing.
                        if (num > 10485760L)
                        {
                            File.Delete(path);
                        }
                    }
                    // FileMode.Append creates the file when it is missing, which covers both the
                    // first run and the case just after the size cap deleted it.
                    using (System.IO.FileStream fs = System.IO.File.Open(path, System.IO.FileMode.Append))
                    {
                        System.IO.StreamWriter StreamWriter = new System.IO.StreamWriter(fs);
                        // Each entry holds the local timestamp, the exception message, the stack
                        // trace and the last reply stored in text, separated by fixed strings.
                        StreamWriter.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + text);
                        // Closing the writer flushes the buffered line to the file before the
                        // using block disposes the stream.
                        StreamWriter.Close();
                    }
                }
            }
        }
    }
}
