/*
 * Turns keystrokes and menu, button and timer events on the main form into tuning changes, macro
 * runs and text commands sent through radioLink. ProcessCmdKey sees keys before the focused
 * control does. F9 and F10 pick a start index in FrequencyBox from its text length and the current
 * tuningStep, then call AdjustValue with -1 or +1. Plus and minus move tuningStep up or down its
 * ladder, F1 to F8 run stored macros, and the space bar can key the transmitter. Because
 * tuningStep is shared, a plus or minus press changes where the next F9 or F10 acts.
 */
namespace RadioControl {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Speech.Synthesis;
  using System.Diagnostics;
  using System.Data.SQLite; 

  /// <summary>
  /// Remote control using text commands.
  /// </summary>
  public partial class MainForm6 : Form, IRecordStore
  {
 
    /// <summary>
    /// Handle the keystrokes that are universal to all windows.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      //----------------------------------------------------------------------
      if (keyData == Keys.F9) //QSY down.
      //----------------------------------------------------------------------
      {
        // The frequency text is 9, 10 or 11 characters long; any other length leaves
        // PrimarySelectionStart unchanged. Within one length, a larger step moves the start
        // further left.
        if (FrequencyBox.TextLength == 11)
        {
            // The step is matched as text, so a tuningStep outside 1, 10, 100, 1000 and 10000
            // matches no case and keeps the previous selection start.
            switch (System.Convert.ToString(tuningStep))
            {
                // For step 1 on 11 characters the start comes from CodeLength rather than a
                // literal. Steps 100 and 1000 are two indexes apart, 8 and 6, while the other
                // neighbouring steps differ by one.
                case "1":
                    PrimarySelectionStart = CodeLength;
                    break;
                case "10":
                    PrimarySelectionStart = 9;
                    break;
                case "100":
                    PrimarySelectionStart = 8;
                    break;
                case "1000":
                    PrimarySelectionStart = 6;
                    break;
                case "10000":
                    PrimarySelectionStart = 5;
                    break;
            }
        }
        else if (FrequencyBox.TextLength == 10)
        {
            // Each start in the 10-character table is one less than its 11-character counterpart
            // for steps 10 to 10000; for example, step 1000 starts at 5 instead of 6.
            switch (System.Convert.ToString(tuningStep))
            {
                case "1":
                    PrimarySelectionStart = 9;
                    break;
                case "10":
                    PrimarySelectionStart = 8;
                    break;
                case "100":
                    PrimarySelectionStart = 7;
                    break;
                case "1000":
                    PrimarySelectionStart = 5;
                    break;
                case "10000":
                    PrimarySelectionStart = 4;
                    break;
            }
        }
        else if (FrequencyBox.TextLength == 9)
        {
            // Each start here is two less than in the 11-character table; for example, step 100
            // selects from index 6 instead of 8.
            switch (System.Convert.ToString(tuningStep))
            {
                case "1":
                    PrimarySelectionStart = 8;
                    break;
                case "10":
                    PrimarySelectionStart = 7;
                    break;
                case "100":
                    PrimarySelectionStart = 6;
                    break;
                case "1000":
                    PrimarySelectionStart = 4;
                    break;
                case "10000":
                    PrimarySelectionStart = 3;
                    break;
            }
        }

        // AdjustValue runs even when no case matched, so an unexpected text length or step tunes
        // from whatever PrimarySelectionStart already held. The -1 is the only difference from the
        // F10 branch, whose tables are the same.
        AdjustValue(-1);
        // Returning true marks the key as handled, so the focused control never receives F9.
        return true;
      }

      //----------------------------------------------------------------------
      else if (keyData == Keys.F10) //QSY up.
      //----------------------------------------------------------------------
      {
        // Same length and step tables as F9; for example, a 10-character frequency with step 1000
        // sets the start to 5 and then calls AdjustValue(1).
        if (FrequencyBox.TextLength == 11)
        {
            switch (System.Convert.ToString(tuningStep))
            {
                case "1":
                    PrimarySelectionStart = CodeLength;
                    break;
                case "10":
                    PrimarySelectionStart = 9;
                    break;
                case "100":
                    PrimarySelectionStart = 8;
                    break;
                case "1000":
                    PrimarySelectionStart = 6;
                    break;
                case "10000":
                    PrimarySelectionStart = 5;
                    break;
            }
        }
        else if (FrequencyBox.TextLength == 10)
        {
            switch (System.Convert.ToString(tuningStep))
            {
                case "1":
                    PrimarySelectionStart = 9;
                    break;
                case "10":
                    PrimarySelectionStart = 8;
                    break;
                case "100":
                    PrimarySelectionStart = 7;
                    break;
                case "1000":
                    PrimarySelectionStart = 5;
                    break;
                case "10000":
                    PrimarySelectionStart = 4;
                    break;
            }
        }
        else if (FrequencyBox.TextLength == 9)
        {
            switch (System.Convert.ToString(tuningStep))
            {
                case "1":
                    PrimarySelectionStart = 8;
                    break;
                case "10":
                    PrimarySelectionStart = 7;
                    break;
                case "100":
                    PrimarySelectionStart = 6;
                    break;
                case "1000":
                    PrimarySelectionStart = 4;
                    break;
                case "10000":
                    PrimarySelectionStart = 3;
                    break;
            }
        }
     
      AdjustValue(1);
      return true;
    }

      //----------------------------------------------------------------------
      else if ((keyData == Keys.Add || keyData == Keys.Oemplus))
      {
          // Raises the step: 1 goes to 10, 10 to 100, 100 to 1000 and 1000 to 10000. A step of
          // 10000 stays at 10000.
          switch (System.Convert.ToString(tuningStep))
          {
              // Step 1 becomes CodeLength and step 10 becomes HundredMultiplier rather than
              // literals. Because matching is by text, a tuningStep that is not one of the five
              // listed values matches no case and is left unchanged.
              case "1":
                  tuningStep = CodeLength;
                  break;
              case "10":
                  tuningStep = HundredMultiplier;
                  break;
              case "100":
                  tuningStep = 1000;
                  break;
              case "1000":
                  tuningStep = 10000;
                  break;
              case "10000":
                  tuningStep = 10000;
                  break;
          }
          // The key is consumed even at the top of the ladder, so plus never reaches the focused
          // control.
          return true;
      }
      //----------------------------------------------------------------------
      else if ((keyData == Keys.Subtract || keyData == Keys.OemMinus))
      {
          // Lowers the step: 10 goes to 1, 100 to 10, 1000 to 100 and 10000 to 1000. A step of 1
          // stays at 1.
          switch (System.Convert.ToString(tuningStep))
          {
              // Both 1 and 10 drop to defaultStep, while 100 and 1000 drop to CodeLength and
              // HundredMultiplier; 10000 is the only step set to a literal here.
              case "1":
                  tuningStep = defaultStep;
                  break;
              case "10":
                  tuningStep = defaultStep;
                  break;
              case "100":
                  tuningStep = CodeLength;
                  break;
              case "1000":
                  tuningStep = HundredMultiplier;
                  break;
              case "10000":
                  tuningStep = 1000;
                  break;
          }
          return true;
      }
      //----------------------------------------------------------------------
      else if (keyData == Keys.F1) //Execute an F1 macro.
        //----------------------------------------------------------------------
      {
        // Any exception from reading or testing the macro is swallowed, and the key is still
        // reported as handled. For example, Substring(-1, 1) throws on an empty F1Macro, and a
        // null setting throws too.
        try
        {
          // The setting is read on every press, so a changed F1Macro takes effect at the next F1
          // without reopening the form.
          string F1Macro = ElmeLix.Properties.Settings.Default.F1Macro;
          // Only a macro whose last character is ^ is passed whole, ^ included, to SetFormat; any
          // other text is ignored, but F1 is still consumed.
          if (F1Macro.Substring(F1Macro.Length - 1, 1) == "^")
            SetFormat( F1Macro);
          return true;
        }
        catch (Exception) { return true; }
      }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F2) //Execute an F2 macro.
        //----------------------------------------------------------------------
        {
            // F2 to F8 repeat the F1 pattern with their own settings: an empty or null macro ends
            // in the catch, and only text ending in ^ reaches SetFormat.
            try
            {
                string F2Macro = ElmeLix.Properties.Settings.Default.F2Macro;
                if (F2Macro.Substring(F2Macro.Length - 1, 1) == "^")
                    SetFormat(F2Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F3) //Execute an F3 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F3Macro = ElmeLix.Properties.Settings.Default.F3Macro;

                if (F3Macro.Substring(F3Macro.Length - 1, 1) == "^")
                    SetFormat(F3Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F4) //Execute an F4 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F4Macro = ElmeLix.Properties.Settings.Default.F4Macro;
                if (F4Macro.Substring(F4Macro.Length - 1, 1) == "^")
                    SetFormat(F4Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F5) //Execute an F5 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F5Macro = ElmeLix.Properties.Settings.Default.F5Macro;
                if (F5Macro.Substring(F5Macro.Length - 1, 1) == "^")
                    SetFormat(F5Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F6) //Execute an F6 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F6Macro = ElmeLix.Properties.Settings.Default.F6Macro;
                if (F6Macro.Substring(F6Macro.Length - 1, 1) == "^")
                    SetFormat(F6Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F7) //Execute an F7 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F7Macro = ElmeLix.Properties.Settings.Default.F7Macro;
                if (F7Macro.Substring(F7Macro.Length - 1, 1) == "^")
                    SetFormat(F7Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (keyData == Keys.F8) //Execute an F8 macro.
        //----------------------------------------------------------------------
        {
            try
            {
                string F8Macro = ElmeLix.Properties.Settings.Default.F8Macro;
                if (F8Macro.Substring(F8Macro.Length - 1, 1) == "^")
                    SetFormat(F8Macro);
                return true;
            }
            catch (Exception) { return true; }
        }
        //----------------------------------------------------------------------
        else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
            if (keyData == Keys.Space)
            {
                // This runs only when SpaceBarTransmit is on and the key is Space; with the
                // setting off, or for any other key, the call falls through to base.ProcessCmdKey
                // for normal handling. With rigctld the form marks TransmitState active, sends
                // set_ptt 2 and returns before the other path's command.
                if (ElmeLix.Properties.Settings.Default.ConnectionType == "rigctld")
                {
                    TransmitState.Active = true;
                    radioLink.SendCommand("set_ptt 2", true);
                    return true;
                }
                // For any other connection type the command is T 1 and MainButtonIcon is shown;
                // TransmitState is not changed on this path.
                radioLink.SendCommand("T 1", true);
                MainButtonIcon.Visible = true;
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        else return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Chooses the command pair by comparing CurrentMode as text. Thread.Sleep(50) puts at least 50
    /// ms between the two sends and blocks the thread that raised the event for that time.
    /// </summary>
    private void OnPollRadioStatus(object sender, EventArgs e)
    {
      if (CurrentMode == "5")
      {
        radioLink.SendCommand("set_ptt 1", true);
        System.Threading.Thread.Sleep(50);
        radioLink.SendCommand("set_split_mode 0", true);

      }
      else
      {
        radioLink.SendCommand("T 1", true);
        System.Threading.Thread.Sleep(50);
        radioLink.SendCommand("F", true);
      }


    }

    private void OnStatusButtonClick(object sender, EventArgs e)
    {
      // Hands the command text T 0 to SetStatusVisible, which decides what to do with it.
      SetStatusVisible("T 0");
    }

    private void OnRefreshTick(object sender, EventArgs e)
    {
      // The speech call runs only when SpeechEnable is set: pending speech is cancelled first and
      // the announcement is spoken after. The commands below are sent either way.
      if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Radio controller closed."); }
      // L ALL 0 is sent only while ActionButton's text colour equals activeColor, so that colour
      // acts as the state flag. The empty command after it is sent in every case.
      if (ActionButton.ForeColor == activeColor)
        radioLink.SendCommand("L ALL 0", true);
      radioLink.SendCommand("", true);
    }

    private void OnToggleMonitorClick(object sender, EventArgs e)
    {
      // Each branch sets the menu check and radioLink.isKeyerActive together, so a click flips
      // both and keeps them equal as long as nothing else writes either one.
      if (MonitorMenuItem.Checked)
      {
        MonitorMenuItem.Checked = false;
        radioLink.isKeyerActive = false;
      }
      else
      {
        MonitorMenuItem.Checked = true;
        radioLink.isKeyerActive = true;
      }
    }

    private void OnOpenHelpLinkClick(object sender, EventArgs e)
    {
      // The help address is passed to Process.Start, and nothing here catches a failure to open
      // it.
      System.Diagnostics.Process.Start("http://www.radiosuite.example");

    }

    private void OnAboutClick(object sender, EventArgs e)
    {
      // Passes the form and radioLink.isLicenseValid; whether anything is shown is decided inside
      // ShowPromoIfNeeded.
      AddOnPacPromo.ShowPromoIfNeeded(this, radioLink.isLicenseValid);
    }

    /// <summary>
    /// Dispose of the components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is null when the designer created none, so the check avoids a
      // NullReferenceException. With disposing false, the finalizer path, managed objects are left
      // alone.
      if (disposing && (components != null))
        components.Dispose();
      // base.Dispose runs in every case, so the Form still releases its own handle and child
      // controls.
      base.Dispose(disposing);
    }
    
  }

}
