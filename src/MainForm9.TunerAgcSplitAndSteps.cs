/*
 * Handles button clicks that send commands to the radio through radioLink and show the result on
 * the form. Several handlers keep their state in a button's own Text or ForeColor instead of a
 * separate field, so changing a label or colour elsewhere changes which branch runs next. Each
 * handler sends its command, switches buttons between activeColor with Standard style and
 * inactiveColor with Popup style, and may update a shared field such as AntennaTuner, Agc or
 * ftSplit. When the speech setting is on, it then cancels and speaks an announcement.
 * UpdateMonitor only acts in the state ToggleTalk leaves ShareButton in, and both UpdateMonitor
 * and ToggleSplit choose their commands by ActiveMode.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Two-state toggle keyed on ShareButton.Text. If the text matches one stored string, it
        /// sends one command, switches the label to a second string and shows the inactive look.
        /// Otherwise it sends another command, sets the label back to the first string and shows
        /// the active look. Any text other than the first string falls into the second branch, so
        /// an unexpected label always ends in the active state. AntennaTuner gets a different
        /// stored string in each branch, which keeps it in step with the button.
        /// </summary>
        private void ToggleTalk(object sender, EventArgs e)
        {   if (ShareButton.Text == EmbeddedStrings.ReadString(69821))
            {   string acAntenna = radioLink.SendCommand(EmbeddedStrings.ReadString(70854),true);
                ShareButton.Text = EmbeddedStrings.ReadString(69810);
                ShareButton.ForeColor = inactiveColor;
                ShareButton.FlatStyle = FlatStyle.Popup;
                AntennaTuner = EmbeddedStrings.ReadString(69799);
                // CancelSpeech is called before Speak here, and every handler below repeats this
                // pattern.
                if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129136)); }
            }
            else
            {   string acAntennaOff = radioLink.SendCommand(EmbeddedStrings.ReadString(70867),true);
                ShareButton.Text = EmbeddedStrings.ReadString(69821);
                ShareButton.ForeColor = activeColor;
                ShareButton.FlatStyle = FlatStyle.Standard;
                AntennaTuner = EmbeddedStrings.ReadString(70880);
                if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132703)); }
            }
        }

        /// <summary>
        /// Does nothing unless ShareButton shows the label that ToggleTalk's second branch sets, so
        /// this handler depends on ToggleTalk having been switched into that state. The command
        /// sent depends on ActiveMode. For one ActiveMode value, a query is sent first and its
        /// reply decides between two commands.
        /// </summary>
        private void UpdateMonitor(object sender, EventArgs e)
        {   if (ShareButton.Text == EmbeddedStrings.ReadString(69821))
            {   string gtAGCfast;
                if(ActiveMode != EmbeddedStrings.ReadString(19780))
                {
                     gtAGCfast = radioLink.SendCommand(EmbeddedStrings.ReadString(70891),true);
                }
                else
                {
                    // This query is sent with the flag false, unlike every other command in this
                    // class. Its returned text is compared with a stored string to choose the next
                    // command.
                    string FTModel = radioLink.SendCommand(EmbeddedStrings.ReadString(70904),false);
                    if(FTModel == EmbeddedStrings.ReadString(70923))
                     { gtAGCfast = radioLink.SendCommand(EmbeddedStrings.ReadString(70942),true); }
                      else
                     { gtAGCfast = radioLink.SendCommand(EmbeddedStrings.ReadString(70955),true); }
                }
                // Update paints the button at once in its active look, and the next two lines
                // restore the inactive look. Unlike the Flash handlers there is no Sleep, so the
                // highlight lasts only until the next repaint.
                MonitorButton.ForeColor = activeColor;
                MonitorButton.FlatStyle = FlatStyle.Standard;
                MonitorButton.Update();
                MonitorButton.ForeColor = inactiveColor;
                MonitorButton.FlatStyle = FlatStyle.Popup;
                if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132736)); }
            }
        }

        /// <summary>
        /// Steps through a five-label cycle stored in ExitButton.Text. For example, a click while
        /// the button shows the first label moves it to the second, sends that step's command and
        /// sets Agc to that step's value. The fifth label wraps back to the first. Only the
        /// wrap-around step switches the button to the inactive look, so the active look goes with
        /// every label but the first. If the text matches none of the five labels, nothing is sent
        /// or changed.
        /// </summary>
        private void CycleMode(object sender, EventArgs e)
        {    string bSplit = ExitButton.Text;
             // The label is read once into bSplit, so every comparison below tests the value from
             // before this click. At most one branch runs, even though each branch changes
             // ExitButton.Text.
             if (bSplit == EmbeddedStrings.ReadString(70492))
             {
                     ExitButton.Text = EmbeddedStrings.ReadString(70503);
                     ExitButton.ForeColor = activeColor;
                     ExitButton.FlatStyle = FlatStyle.Standard;
                     string clsplit = radioLink.SendCommand(EmbeddedStrings.ReadString(70968),true);
                     Agc = EmbeddedStrings.ReadString(70979);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875)); }
             }
             else if (bSplit == EmbeddedStrings.ReadString(70503))
             {
                     ExitButton.Text = EmbeddedStrings.ReadString(70514);
                     ExitButton.ForeColor = activeColor;
                     ExitButton.FlatStyle = FlatStyle.Standard;
                     string cl2split = radioLink.SendCommand(EmbeddedStrings.ReadString(70988),true);
                     Agc = EmbeddedStrings.ReadString(70999);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132771)); }
             }
             else if (bSplit == EmbeddedStrings.ReadString(70514))
             {
                     ExitButton.Text = EmbeddedStrings.ReadString(70525);
                     ExitButton.ForeColor = activeColor;
                     ExitButton.FlatStyle = FlatStyle.Standard;
                     string cl3split = radioLink.SendCommand(EmbeddedStrings.ReadString(71008),true);
                     Agc = EmbeddedStrings.ReadString(71019);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132810)); }
             }
             else if (bSplit == EmbeddedStrings.ReadString(70525))
             {
                     ExitButton.Text = EmbeddedStrings.ReadString(70536);
                     ExitButton.ForeColor = activeColor;
                     ExitButton.FlatStyle = FlatStyle.Standard;
                     string cl4split = radioLink.SendCommand(EmbeddedStrings.ReadString(71028),true);
                     Agc = EmbeddedStrings.ReadString(71039);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840)); }
             }
             else if (bSplit == EmbeddedStrings.ReadString(70536))
             {
                     // The wrap-around step returns to the first label with the inactive look,
                     // ready to start the cycle again.
                     ExitButton.Text = EmbeddedStrings.ReadString(70492);
                     ExitButton.ForeColor = inactiveColor;
                     ExitButton.FlatStyle = FlatStyle.Popup;
                     string cl5split = radioLink.SendCommand(EmbeddedStrings.ReadString(71048),true);
                     Agc = EmbeddedStrings.ReadString(51903);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132845)); }
             }
        }

        /// <summary>
        /// Highlights PrintButton, holds it for half a second, sends a single command and then
        /// restores the inactive look. No state is kept, so every click sends the same command.
        /// </summary>
        private void FlashThirdButton(object sender, EventArgs e)
        {
            PrintButton.ForeColor = activeColor;
            PrintButton.FlatStyle = FlatStyle.Standard;
            // Refresh forces an immediate repaint. Without it the highlight would not appear,
            // because Sleep blocks the UI thread and no paint message is handled until the handler
            // returns.
            PrintButton.Refresh();
            // The form does not respond to input during this 500 ms pause, since it runs on the UI
            // thread.
            System.Threading.Thread.Sleep(500); 
            string powerONOFF = radioLink.SendCommand(EmbeddedStrings.ReadString(71059),true);
            PrintButton.ForeColor = inactiveColor;
            PrintButton.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132860)); }
        }

        /// <summary>
        /// Follows the same highlight, half-second hold, send and restore sequence as
        /// FlashThirdButton, applied to ApplyButton with its own command and announcement.
        /// </summary>
        private void FlashFirstButton(object sender, EventArgs e)
        {
            ApplyButton.ForeColor = this.activeColor;
            ApplyButton.FlatStyle = FlatStyle.Standard;
            // As in FlashThirdButton, Refresh is needed so the highlight is drawn before Sleep
            // blocks painting.
            ApplyButton.Refresh();
            System.Threading.Thread.Sleep(500); 
            string powerREADY = radioLink.SendCommand(EmbeddedStrings.ReadString(71066),true);
            ApplyButton.ForeColor = inactiveColor;
            ApplyButton.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132889)); }
        }

        /// <summary>
        /// Follows the same highlight, hold, send and restore sequence, here for CancelButton with
        /// its own command and announcement.
        /// </summary>
        private void FlashSecondButton(object sender, EventArgs e)
        {
            CancelButton.ForeColor = this.activeColor;
            CancelButton.FlatStyle = FlatStyle.Standard;
            CancelButton.Refresh();
            System.Threading.Thread.Sleep(500); 
            string blankScrnOnOff = radioLink.SendCommand(EmbeddedStrings.ReadString(71073),true);
            CancelButton.ForeColor = inactiveColor;
            CancelButton.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132934)); }
        }

        /// <summary>
        /// Two-state toggle whose state is PageButton.ForeColor. If the colour equals activeColor,
        /// the handler sends one command and switches to the inactive look. Otherwise it sends the
        /// other command and switches to the active look, so any colour other than activeColor
        /// counts as the inactive state. ActiveMode chooses which pair of commands and which pair
        /// of ftSplit values is used. The spoken announcements are the same in both modes.
        /// </summary>
        private void ToggleSplit(object sender, EventArgs e)
        {   if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                if (PageButton.ForeColor == activeColor)
                {
                    string gtSetShift = radioLink.SendCommand(EmbeddedStrings.ReadString(71080),true);
                    PageButton.ForeColor = inactiveColor;
                    PageButton.FlatStyle = FlatStyle.Popup;
                    // ftSplit records the new state as this mode stores it. The other ActiveMode
                    // branch stores different strings for the same two states.
                    ftSplit = EmbeddedStrings.ReadString(71089);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132979)); }
                }
                else
                {
                     string gtSetShift = radioLink.SendCommand(EmbeddedStrings.ReadString(71096),true);  
                     PageButton.ForeColor = activeColor;
                     PageButton.FlatStyle = FlatStyle.Standard;
                     ftSplit = EmbeddedStrings.ReadString(71105);
                     if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132998)); }
                }
            }
            else
            {
                // Same toggle as above, but with the command pair and ftSplit values for the
                // ActiveMode value compared at the top.
                if (PageButton.ForeColor == activeColor)
                {
                    string gtSetShift = radioLink.SendCommand(EmbeddedStrings.ReadString(71112),true);
                    PageButton.ForeColor = inactiveColor;
                    PageButton.FlatStyle = FlatStyle.Popup;
                    ftSplit = EmbeddedStrings.ReadString(70624);
                    if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132979)); }
                }
                else
                {
                     string gtSetShift = radioLink.SendCommand(EmbeddedStrings.ReadString(71121),true);  
                     PageButton.ForeColor = activeColor;
                     PageButton.FlatStyle = FlatStyle.Standard;
                     ftSplit = EmbeddedStrings.ReadString(70631);
                     if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132998)); }
                }
            }
        }

        /// <summary>
        /// Sets the step to 1 and highlights Mode1Button. Each Select handler highlights its own
        /// button and dims the other two, so after any of them runs exactly one step button shows
        /// the active look.
        /// </summary>
        private void SelectStepOne(object sender, EventArgs e)
        {
            frequencyStep = 1;

            Mode1Button.ForeColor = activeColor;
            Mode1Button.FlatStyle = FlatStyle.Standard;
            Mode10Button.ForeColor = inactiveColor;
            Mode10Button.FlatStyle = FlatStyle.Popup;
            Mode100Button.ForeColor = inactiveColor;
            Mode100Button.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133027)); }
        }

        private void SelectStepTen(object sender, EventArgs e)
        {
            // The step comes from DigitCount instead of a literal, so its size follows whatever
            // that member holds when the button is clicked.
            frequencyStep = DigitCount;

            Mode10Button.ForeColor = activeColor;
            Mode10Button.FlatStyle = FlatStyle.Standard;
            Mode1Button.ForeColor = inactiveColor;
            Mode1Button.FlatStyle = FlatStyle.Popup;
            Mode100Button.ForeColor = inactiveColor;
            Mode100Button.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133068)); }
        }

        private void SelectStepHundred(object sender, EventArgs e)
        {
            // Likewise, the step size here is whatever ChannelCount holds at the time of the
            // click.
            frequencyStep = ChannelCount;

            Mode100Button.ForeColor = activeColor;
            Mode100Button.FlatStyle = FlatStyle.Standard;
            Mode1Button.ForeColor = inactiveColor;
            Mode1Button.FlatStyle = FlatStyle.Popup;
            Mode10Button.ForeColor = inactiveColor;
            Mode10Button.FlatStyle = FlatStyle.Popup;
            if(ElmeLix.Properties.Settings.Default.SpeechEnable){ SpeechAnnouncer.CancelSpeech(); SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(133113)); }
        }
    }
}
