/*
 * Handles clicks on several radio front-panel controls. Each handler sends a command string
 * through radioLink and, when the SpeechEnable setting is on, cancels any speech in progress and
 * speaks an announcement. OnPowerButtonClick and UpdateFilterButton pick their command by
 * comparing the shared static ActiveMode with one mode string and by reading a button's ForeColor
 * and Text, so the button label works as stored state that a click advances. OnAgcModeClick steps
 * ExitButton through five labels and keeps the Agc field in step, but only outside split mode.
 * OnNotchCheckedChanged mirrors the check box into bpManualNotch and a slider's enabled state. All
 * command, label and speech texts are read from EmbeddedStrings by numeric key.
 */
namespace RadioControl
{
  public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
  {
    /// <summary>
    /// Outside the one mode compared here, every click sends the same command and leaves
    /// ShareButton3 alone. In that mode, ShareButton3's label picks the command: label 8291 goes
    /// with command 17841 and label 39901 with command 71677. If the color or label matches no
    /// branch, nothing is sent or spoken.
    /// </summary>
    private void OnPowerButtonClick(object sender, System.EventArgs e)
    {
      if (RadioControl.MainForm9.ActiveMode != EmbeddedStrings.ReadString(19780))
      {
        string an = radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
        {
          SpeechAnnouncer.CancelSpeech();
          SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134455));
        }
      }
      else
      {
        // With the active color, the label flips to the other one and that new label's command is
        // sent. For example, label 8291 becomes 39901 and 71677 is sent; the next click turns it
        // back to 8291 and sends 17841.
        if (ShareButton3.ForeColor == activeColor && ShareButton3.Text == EmbeddedStrings.ReadString(8291))
        {
          ShareButton3.Text = EmbeddedStrings.ReadString(39901);
          string aq = radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134478));
          }
        }
        else if (ShareButton3.ForeColor == activeColor && ShareButton3.Text == EmbeddedStrings.ReadString(39901))
        {
          ShareButton3.Text = EmbeddedStrings.ReadString(8291);
          string aw = radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134455));
          }
        }
        else if (ShareButton3.ForeColor == inactiveColor && ShareButton3.Text == EmbeddedStrings.ReadString(8291))
        {
          string bb = radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134455));
          }
        }
        else if (ShareButton3.ForeColor == inactiveColor && ShareButton3.Text == EmbeddedStrings.ReadString(39901))
        {
          string be = radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134478));
          }
        }
      }
    }

    /// <summary>
    /// Passes a fixed key's string to UpdateFilterButton, which does the work.
    /// </summary>
    private void OnFilterClick(object sender, System.EventArgs e)
    {
      UpdateFilterButton(EmbeddedStrings.ReadString(67742));
    }

    /// <summary>
    /// ShareButton2 is a control, so it may only be read or written on its UI thread. A call from
    /// any other thread is sent there with Invoke using the same argument, and runs the branches
    /// below on that thread.
    /// </summary>
    private void UpdateFilterButton(string value)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new System.Action<string>(UpdateFilterButton), new object[] { value });
      }
      else if (RadioControl.MainForm9.ActiveMode != EmbeddedStrings.ReadString(19780))
      {
        // Outside the mode, the filter label is never changed. With label 71688, the active color
        // sends 17830 and the inactive color sends 71701. With label 8296 and the active color,
        // 71701 is sent. Any other state falls through to the final else, which sends 17830.
        if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(71688))
        {
          string bj = radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
          }
        }
        else if (ShareButton2.ForeColor == inactiveColor && ShareButton2.Text == EmbeddedStrings.ReadString(71688))
        {
          string bt = radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
          }
        }
        else if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(8296))
        {
          string ce = radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
          }
        }
        else
        {
          string ck = radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
          }
        }
      }
      else
      {
        // In the mode, the active color steps the label through a four-step cycle: 8296, 39881,
        // 69630, 69652, then back to 8296. Each step sends the command that belongs to the new
        // label: 71712, 71701, 71723 and 17830 in that order. For example, label 69630 becomes
        // 69652 and command 71723 is sent.
        if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(8296))
        {
          ShareButton2.Text = EmbeddedStrings.ReadString(39881);
          string de = radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128186));
          }
        }
        else if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(39881))
        {
          ShareButton2.Text = EmbeddedStrings.ReadString(69630);
          string dp = radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
          }
        }
        else if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(69630))
        {
          ShareButton2.Text = EmbeddedStrings.ReadString(69652);
          string dy = radioLink.SendCommand(EmbeddedStrings.ReadString(71723), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128290));
          }
        }
        else if (ShareButton2.ForeColor == activeColor && ShareButton2.Text == EmbeddedStrings.ReadString(69652))
        {
          ShareButton2.Text = EmbeddedStrings.ReadString(8296);
          string eg = radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
          }
        }
        else if (ShareButton2.ForeColor == inactiveColor && ShareButton2.Text == EmbeddedStrings.ReadString(8296))
        {
          string ez = radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
          }
        }
        else if (ShareButton2.ForeColor == inactiveColor && ShareButton2.Text == EmbeddedStrings.ReadString(39881))
        {
          string fg = radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128186));
          }
        }
        else if (ShareButton2.ForeColor == inactiveColor && ShareButton2.Text == EmbeddedStrings.ReadString(69630))
        {
          string fl = radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
          }
        }
        else if (ShareButton2.ForeColor == inactiveColor && ShareButton2.Text == EmbeddedStrings.ReadString(69652))
        {
          string fm = radioLink.SendCommand(EmbeddedStrings.ReadString(71723), true);
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            SpeechAnnouncer.CancelSpeech();
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134515));
          }
        }
      }
    }

    /// <summary>
    /// Sends a single fixed command and, when speech is enabled, speaks a fixed announcement. No
    /// button state is read or changed.
    /// </summary>
    private void OnScanClick(object sender, System.EventArgs e)
    {
      string ad = radioLink.SendCommand(EmbeddedStrings.ReadString(71734), true);
      if (ElmeLix.Properties.Settings.Default.SpeechEnable)
      {
        SpeechAnnouncer.CancelSpeech();
        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134562));
      }
    }

    /// <summary>
    /// Same pattern as OnScanClick, with its own command and announcement keys.
    /// </summary>
    private void OnVolumeClick(object sender, System.EventArgs e)
    {
      string ad = radioLink.SendCommand(EmbeddedStrings.ReadString(71745), true);
      if (ElmeLix.Properties.Settings.Default.SpeechEnable)
      {
        SpeechAnnouncer.CancelSpeech();
        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134597));
      }
    }

    /// <summary>
    /// Same single-command pattern, with its own keys.
    /// </summary>
    private void OnSignalClick(object sender, System.EventArgs e)
    {
      string ad = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
      if (ElmeLix.Properties.Settings.Default.SpeechEnable)
      {
        SpeechAnnouncer.CancelSpeech();
        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134634));
      }
    }

    /// <summary>
    /// Same single-command pattern, with its own keys.
    /// </summary>
    private void OnMonitorClick(object sender, System.EventArgs e)
    {
      string ad = radioLink.SendCommand(EmbeddedStrings.ReadString(17861), true);
      if (ElmeLix.Properties.Settings.Default.SpeechEnable)
      {
        SpeechAnnouncer.CancelSpeech();
        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134669));
      }
    }

    /// <summary>
    /// The command is sent before the mode check, so it goes out in every mode. ActiveMode only
    /// chooses which announcement is spoken.
    /// </summary>
    private void OnAgcClick(object sender, System.EventArgs e)
    {
      string aa = radioLink.SendCommand(EmbeddedStrings.ReadString(71756), true);
      if (RadioControl.MainForm9.ActiveMode != EmbeddedStrings.ReadString(19780))
      {
        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
        {
          SpeechAnnouncer.CancelSpeech();
          SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134704));
        }
      }
      else
      {
        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
        {
          SpeechAnnouncer.CancelSpeech();
          SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128422));
        }
      }
    }

    /// <summary>
    /// While IsSplitMode is true, the click does nothing at all.
    /// </summary>
    private void OnAgcModeClick(object sender, System.EventArgs e)
    {
      // ExitButton's label steps through a five-step cycle: 70492, 70503, 70514, 70525, 70536,
      // then back to 70492. Each step sends one command and stores the matching string in Agc. A
      // label outside the cycle leaves everything unchanged.
      if (!IsSplitMode)
      {
        string m = ExitButton.Text;
        if (m == EmbeddedStrings.ReadString(70492))
        {
          ExitButton.Text = EmbeddedStrings.ReadString(70503);
          // The four non-initial labels all show the active color with Standard style.
          ExitButton.ForeColor = activeColor;
          ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
          string aq = radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
          Agc = EmbeddedStrings.ReadString(70979);
        }
        else if (m == EmbeddedStrings.ReadString(70503))
        {
          ExitButton.Text = EmbeddedStrings.ReadString(70514);
          ExitButton.ForeColor = activeColor;
          ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
          string au = radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
          Agc = EmbeddedStrings.ReadString(70999);
        }
        else if (m == EmbeddedStrings.ReadString(70514))
        {
          ExitButton.Text = EmbeddedStrings.ReadString(70525);
          ExitButton.ForeColor = activeColor;
          ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
          string ay = radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
          Agc = EmbeddedStrings.ReadString(71019);
        }
        else if (m == EmbeddedStrings.ReadString(70525))
        {
          ExitButton.Text = EmbeddedStrings.ReadString(70536);
          ExitButton.ForeColor = activeColor;
          ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
          string be = radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
          Agc = EmbeddedStrings.ReadString(71039);
        }
        else if (m == EmbeddedStrings.ReadString(70536))
        {
          // Wrapping back to the first label is the only step that restores the inactive color and
          // Popup style.
          ExitButton.Text = EmbeddedStrings.ReadString(70492);
          ExitButton.ForeColor = inactiveColor;
          ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
          string bj = radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
          Agc = EmbeddedStrings.ReadString(51903);
        }
      }
    }

    /// <summary>
    /// The branch follows the check box state after the change. Unchecked sends the off command,
    /// stores one value in bpManualNotch and disables ColorSlider15. Checked does the opposite with
    /// its own command and value.
    /// </summary>
    private void OnNotchCheckedChanged(object sender, System.EventArgs e)
    {
      if (!ShowGridCheckBox.Checked)
      {
        string ff = radioLink.SendCommand(EmbeddedStrings.ReadString(71767), true);
        // The value written here is the same one just read, so the check state is left as it was.
        ShowGridCheckBox.Checked = false;
        bpManualNotch = EmbeddedStrings.ReadString(71784);
        // The slider stays disabled while the notch box is unchecked. It is enabled only in the
        // checked branch below.
        ColorSlider15.Enabled = false;
        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
        {
          SpeechAnnouncer.CancelSpeech();
          SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131105));
        }
      }
      else
      {
        string fg = radioLink.SendCommand(EmbeddedStrings.ReadString(71799), true);
        ShowGridCheckBox.Checked = true;
        bpManualNotch = EmbeddedStrings.ReadString(69687);
        ColorSlider15.Enabled = true;
        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
        {
          SpeechAnnouncer.CancelSpeech();
          SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(134731));
        }
      }
    }
  }
}
