/*
 * Handles the clarifier on/off toggle, resetting the clarifier offset, shutdown when the main form
 * closes, and two mouse helpers for the frequency entry. The clarifier toggle stores its on/off
 * state only in vfoAButton's ForeColor: inactiveColor means off, so a click sends an "on" command
 * and switches the colour to activeColor, and the next click takes the other branch. CurrentMode,
 * IsCompact and rtButton's colour choose which command string is sent. On closing, the handler
 * saves which child windows are open, closes them, stops helper processes and background work,
 * shuts the radio link down, and saves the window position and selected tab.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {

        /// <summary>
        /// The on/off state comes from comparing vfoAButton.ForeColor with inactiveColor, so
        /// anything else that recolours that button changes what the next click does. Every branch
        /// sends one command, then sets the colour, the flat style, xtClarifierStatus and the
        /// slider's Enabled flag, and may speak the new state.
        /// </summary>
        private void ApplyClarifierState(object sender, EventArgs e)
        {
            // Only the mode read from entry 148357 picks between two variant commands. Every other
            // mode uses a single on command and a single off command (see the final two branches).
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // The compact and non-compact paths follow the same logic. They differ only in the
                // command strings: the 72xxx entries here and the 231xxx entries in the else
                // branch.
                if (!IsCompact)
                {
                    // An inactive colour means the clarifier is currently off, so this branch
                    // turns it on.
                    if (vfoAButton.ForeColor == inactiveColor)
                    {
                        // rtButton's colour decides which of two "on" commands is sent. Its state
                        // is read here but never changed in this method.
                        if (rtButton.ForeColor == inactiveColor)
                        {
                            string ritstate = radioLink.SendCommand(EmbeddedStrings.ReadString(72162), true);
                        }
                        else
                        {
                            string xitstate = radioLink.SendCommand(EmbeddedStrings.ReadString(72116), true);
                        }
                        // Recolouring the button is what records the new state. Without it, the
                        // next click would send the same command again.
                        vfoAButton.ForeColor = activeColor;
                        vfoAButton.FlatStyle = FlatStyle.Standard;
                        xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                        clarifierSlider.Enabled = true;
                        // Speech happens only when the SpeechEnable setting is on. CancelSpeech is
                        // called before every Speak in this file.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                        }
                    }
                    else
                    {
                        // This branch turns the clarifier off, again picking the command by
                        // rtButton's colour.
                        if (rtButton.ForeColor == inactiveColor)
                        {
                            string ritstate = radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
                        }
                        else
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(72093), true);
                        }
                        vfoAButton.ForeColor = inactiveColor;
                        vfoAButton.FlatStyle = FlatStyle.Popup;
                        xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                        clarifierSlider.Enabled = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                        }
                    }
                }
                else
                {
                    // This is the compact counterpart of the branches above. It uses the 231xxx
                    // command strings, and the resulting colour, status and slider state are
                    // identical.
                    if (vfoAButton.ForeColor == inactiveColor)
                    {
                        if (rtButton.ForeColor == inactiveColor)
                        {
                            string ritstate = radioLink.SendCommand(EmbeddedStrings.ReadString(231328), true);
                        }
                        else
                        {
                            string xitstate = radioLink.SendCommand(EmbeddedStrings.ReadString(231282), true);
                        }
                        vfoAButton.ForeColor = activeColor;
                        vfoAButton.FlatStyle = FlatStyle.Standard;
                        xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                        clarifierSlider.Enabled = true;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                        }
                    }
                    else
                    {
                        if (rtButton.ForeColor == inactiveColor)
                        {
                            string ritstate = radioLink.SendCommand(EmbeddedStrings.ReadString(231305), true);
                        }
                        else
                        {
                            string xitstate = radioLink.SendCommand(EmbeddedStrings.ReadString(231259), true);
                        }
                        vfoAButton.ForeColor = inactiveColor;
                        vfoAButton.FlatStyle = FlatStyle.Popup;
                        xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                        clarifierSlider.Enabled = false;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                        }
                    }
                }
            }
            else if (vfoAButton.ForeColor == inactiveColor)
            {
                // Outside the 148357 mode, the on command does not depend on rtButton.
                string clstate = radioLink.SendCommand(EmbeddedStrings.ReadString(72185), true);
                vfoAButton.ForeColor = activeColor;
                vfoAButton.FlatStyle = FlatStyle.Standard;
                xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                clarifierSlider.Enabled = true;
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231351));
                }
            }
            else
            {
                // Unlike the off branches above, the slider is disabled here only when
                // rtClarifierStatus differs from entry 69889. While that status holds, the slider
                // stays enabled even though this clarifier is off.
                string clstate = radioLink.SendCommand(EmbeddedStrings.ReadString(72194), true);
                vfoAButton.ForeColor = inactiveColor;
                vfoAButton.FlatStyle = FlatStyle.Popup;
                xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                {
                    clarifierSlider.Enabled = false;
                }
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231394));
                }
            }
        }

        /// <summary>
        /// Clears the clarifier offset: it sends reset commands, writes entry 23807 into
        /// offsetTextBox and moves the slider to 0. It does not touch vfoAButton's colour or
        /// xtClarifierStatus, so the on/off state used by ApplyClarifierState is left as it was.
        /// </summary>
        private void ResetProgressDisplay(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // In the 148357 mode, four commands are sent in order. The first two are the same
                // strings ApplyClarifierState sends to turn off when rtButton is inactive
                // (non-compact, then compact). The last two are sent after the text box and slider
                // are reset.
                radioLink.SendCommand(EmbeddedStrings.ReadString(72139), true);
                string ritstate = radioLink.SendCommand(EmbeddedStrings.ReadString(231305), true);
                offsetTextBox.Text = EmbeddedStrings.ReadString(23807);
                clarifierSlider.Value = 0;
                string reply1 = radioLink.SendCommand(EmbeddedStrings.ReadString(72217), true);
                string reply2 = radioLink.SendCommand(EmbeddedStrings.ReadString(231441), true);
            }
            else
            {
                // All other modes need one command to clear the offset.
                string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(72210), true);
                offsetTextBox.Text = EmbeddedStrings.ReadString(23807);
                clarifierSlider.Value = 0;
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231464));
            }
        }

        /// <summary>
        /// Order matters here. IsReconnecting is set first, then window states are saved and
        /// windows closed, then helper processes are stopped, then background work is stopped, then
        /// the link is shut down, and finally the position and tab are saved.
        /// </summary>
        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            IsReconnecting = true;
            // The window-saving block is skipped when PageIndex is 2. Inside it, PageIndex is
            // raised once by the scope check and once more if the spectrum window was open.
            // Starting from 0, it ends at 1, or at 2 when the spectrum window is open.
            if (PageIndex != 2)
            {
                // Any one of five menu checks counts as "scope open". All five share one setting
                // and one form, kx3ScopeForm.
                bool scopeOpen = Rate1MenuItem.Checked || Rate2MenuItem.Checked || Rate3MenuItem.Checked || K3ScopeMenuItem.Checked || kx3ScopeMenuItem.Checked;
                if (scopeOpen)
                {
                    // Each flag is written before its form is closed. Nothing is persisted until
                    // Save runs at the end of this block.
                    ElmeLix.Properties.Settings.Default.KX3ScopeOpen = true;
                    kx3ScopeForm.Close();
                    PageIndex++;
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.KX3ScopeOpen = false;
                    PageIndex++;
                }
                if (spectrumVfoMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.SpectrumVFOBOpen = true;
                    spectrumVfoForm.Close();
                    PageIndex++;
                }
                if (clMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.clFormOpen = true;
                    clForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.clFormOpen = false;
                }
                if (shortwaveMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = true;
                    popupForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = false;
                }
                // dataForm is closed without recording any setting.
                if (resetMenuItem.Checked)
                {
                    dataForm.Close();
                }
                // This flag is written only while connected, and only ever as true. The form
                // closed depends on CurrentMode: frequencyBandForm for the two modes at 148301 and
                // 148328, secondBandForm for 148357, and thirdBandForm otherwise. When the item is
                // unchecked or the radio is disconnected, the setting keeps its previously saved
                // value.
                if (frequencyMenuItem.Checked)
                {
                    if (isConnected)
                    {
                        if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                        {
                            ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = true;
                            frequencyBandForm.Close();
                        }
                        else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                        {
                            ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = true;
                            secondBandForm.Close();
                        }
                        else
                        {
                            ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen = true;
                            thirdBandForm.Close();
                        }
                    }
                }
                // Here the form is closed before the flag is set. Because Save comes later, the
                // order makes no difference to what is stored.
                if (frequencyMenuItem2.Checked)
                {
                    parentForm.Close();
                    ElmeLix.Properties.Settings.Default.FreqFormOpen = true;
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.FreqFormOpen = false;
                }
                if (terminalMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.terminalFormOpen = true;
                    terminalForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.terminalFormOpen = false;
                }
                if (macroMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.MacroFormOpen = true;
                    macroForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.MacroFormOpen = false;
                }
                if (audioFftMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.AudioFFT_Open = true;
                    audioFftForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.AudioFFT_Open = false;
                }
                if (audioScopeMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.AudioScope_Open = true;
                    audioScopeForm.Close();
                }
                else
                {
                    ElmeLix.Properties.Settings.Default.AudioScope_Open = false;
                }
                // The first checked item in this order decides the stored value. If none of the
                // six is checked, RightMeterVisible keeps its previous value.
                if (alarmMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69352);
                }
                else if (homeMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69372);
                }
                else if (mediaMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69379);
                }
                else if (aboutMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69363);
                }
                else if (displayMenuItem.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69386);
                }
                else if (menuItemPanel5.Checked)
                {
                    ElmeLix.Properties.Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69391);
                }
                // Persists every flag written in this block. The spot text, tab and position
                // written later are saved by a second Save.
                ElmeLix.Properties.Settings.Default.Save();
            }
            // Each launched program is stopped only when its Process reference is non-null and its
            // CloseOnExit setting is on. CloseMainWindow returns true when a close message was
            // sent to its main window, and Close then releases this Process object. A false
            // return, for example when there is no main window, falls back to Kill. An exception
            // anywhere ends the remaining checks, and closing continues.
            try
            {
                if (logBookProcess != null && ElmeLix.Properties.Settings.Default.Launch1CloseOnExit)
                {
                    if (logBookProcess.CloseMainWindow())
                    {
                        logBookProcess.Close();
                    }
                    else
                    {
                        logBookProcess.Kill();
                    }
                }
                if (dm780Process != null && ElmeLix.Properties.Settings.Default.Launch2CloseOnExit)
                {
                    if (dm780Process.CloseMainWindow())
                    {
                        dm780Process.Close();
                    }
                    else
                    {
                        dm780Process.Kill();
                    }
                }
                if (autoStart3Process != null && ElmeLix.Properties.Settings.Default.Launch3CloseOnExit)
                {
                    if (autoStart3Process.CloseMainWindow())
                    {
                        autoStart3Process.Close();
                    }
                    else
                    {
                        autoStart3Process.Kill();
                    }
                }
                if (autoStart4Process != null && ElmeLix.Properties.Settings.Default.Launch4CloseOnExit)
                {
                    if (autoStart4Process.CloseMainWindow())
                    {
                        autoStart4Process.Close();
                    }
                    else
                    {
                        autoStart4Process.Kill();
                    }
                }
                if (autoStart5Process != null && ElmeLix.Properties.Settings.Default.Launch5CloseOnExit)
                {
                    if (autoStart5Process.CloseMainWindow())
                    {
                        autoStart5Process.Close();
                    }
                    else
                    {
                        autoStart5Process.Kill();
                    }
                }
                if (autoStart6Process != null && ElmeLix.Properties.Settings.Default.Launch6CloseOnExit)
                {
                    if (autoStart6Process.CloseMainWindow())
                    {
                        autoStart6Process.Close();
                    }
                    else
                    {
                        autoStart6Process.Kill();
                    }
                }
            }
            catch (Exception)
            {
            }
            // For the five listed modes, toggleButton's current text is stored in ZinSpot. It is
            // written to disk by the Save near the end of the handler.
            bool saveSpot = CurrentMode == EmbeddedStrings.ReadString(42139)
                || CurrentMode == EmbeddedStrings.ReadString(42068)
                || CurrentMode == EmbeddedStrings.ReadString(54332)
                || CurrentMode == EmbeddedStrings.ReadString(148301)
                || CurrentMode == EmbeddedStrings.ReadString(148328);
            if (saveSpot)
            {
                ElmeLix.Properties.Settings.Default.ZinSpot = toggleButton.Text;
            }
            // The monitor is shut down before statusThread is aborted. The one-second sleeps
            // around the abort block the UI thread for about two seconds before the link is
            // touched.
            IsActive = false;
            connectionMonitor.Shutdown();
            Thread.Sleep(1000);
            statusThread.Abort();
            Thread.Sleep(1000);
            // Two connection types are handled here. This type closes the serial port, and only
            // when it is connected. The other type calls TransmitState.DisconnectAsync whether or not
            // AutoShutDown is set.
            if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
            {
                // If the serial port is not open, nothing is sent and nothing is closed.
                if (radioLink.IsPortOpen)
                {
                    if (ElmeLix.Properties.Settings.Default.AutoShutDown)
                    {
                        // The shutdown command goes out first. The port is closed only after a
                        // two-second wait, and IsPortOpen is cleared to match.
                        string shutdown = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                        IsActive = false;
                        Thread.Sleep(2000);
                        radioLink.port.Close();
                        radioLink.IsPortOpen = false;
                    }
                }
            }
            else
            {
                if (ElmeLix.Properties.Settings.Default.AutoShutDown)
                {
                    string shutdown = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                    IsActive = false;
                    Thread.Sleep(2000);
                    // DisconnectAsync is called without awaiting its result, so closing continues
                    // straight away and IsPortOpen is cleared immediately.
                    TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
                else
                {
                    IsActive = false;
                    Thread.Sleep(2000);
                    TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
            }
            // The tab index is stored as text; for example, index 2 is saved as "2".
            int tabIndex = miniScreenTabs.SelectedIndex;
            string tabText = Convert.ToString(tabIndex);
            ElmeLix.Properties.Settings.Default.MiniScreenTab = tabText;
            // A minimized form reports an off-screen Location in WinForms, so RestoreBounds is
            // used to save where the window sits in its normal state.
            Point savedLocation = WindowState == FormWindowState.Minimized ? RestoreBounds.Location : Location;
            ElmeLix.Properties.Settings.Default.K3FormStartPositionX = savedLocation.X;
            ElmeLix.Properties.Settings.Default.K3FormStartPositionY = savedLocation.Y;
            ElmeLix.Properties.Settings.Default.Save();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// VfoAOpened is set before the keypad is shown, so further clicks do nothing while it
        /// stays true. The keypad opens at the main form's top-left corner and is owned by this
        /// form through Show(this). The static _keypadLabel is set before Show, so the keypad can
        /// read it when it loads.
        /// </summary>
        private void ShowKeypad(object sender, MouseEventArgs e)
        {
            if (!VfoAOpened)
            {
                VfoAOpened = true;
                Point location = Location;
                Form keypad = new KeypadForm(this);
                keypad.StartPosition = FormStartPosition.Manual;
                keypad.Location = new Point(location.X, location.Y);
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
                keypad.Show(this);
            }
        }

        /// <summary>
        /// Selects the one character at the click point. If that character equals entry 17596, the
        /// caret moves one place right. For example, with the caret at 3 and that character at
        /// index 3, the caret and ErrorCount both become 4. ErrorCount holds the caret index
        /// throughout.
        /// </summary>
        private void MoveCaretPastSpace(object sender, MouseEventArgs e)
        {
            IsFocusPending = true;
            ErrorCount = FrequencyBox.SelectionStart;
            FrequencyBox.SelectionLength = 1;
            if (FrequencyBox.SelectedText == EmbeddedStrings.ReadString(17596))
            {
                FrequencyBox.SelectionStart = ErrorCount + 1;
                ErrorCount++;
            }
            // If the caret ended up past the last character, it steps back and selects the last
            // character. For example, with text length 8 and the caret at 8, the selection becomes
            // index 7 with length 1.
            if (FrequencyBox.TextLength == FrequencyBox.SelectionStart)
            {
                ErrorCount--;
                FrequencyBox.SelectionStart = ErrorCount;
                FrequencyBox.SelectionLength = 1;
            }
            // IsCalibrating is set and the up/down buttons are shown after the caret is placed, so
            // they act on the character just selected.
            IsCalibrating = true;
            upMenuButton.Visible = true;
            downMenuButton.Visible = true;
        }
    }
}
