/*
 * Switches the visible panels, opens child forms, stores and replays a filter preset, and writes
 * or reads per-receiver labels for the main form. Each setter chooses a command prefix by
 * comparing CurrentMode with embedded strings and by whether receiver matches one embedded string,
 * sends prefix plus value plus a shared suffix through radioLink.SendCommand, and records the
 * value in column 1 of StatusTable. In the remaining mode the setters address a three-digit slot
 * derived from channelIndex2 instead. The getters read StatusTable back, using column 1 when
 * isAltMode is set and column 9 otherwise.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;
namespace RadioControl
{

  public partial class MainForm8: Form, IRecordStore
  {
    #region Private methods
    /// <summary>
    /// When CurrentMode differs from one embedded mode string, brings HelpPanel forward and sends
    /// one command; in that mode it brings ReportsPanel forward and sends a different command
    /// instead.
    /// </summary>
    private void ShowActivePanel(object sender, EventArgs e)
    {
      if (CurrentMode != EmbeddedStrings.ReadString(42112))
      {
        this.HelpPanel.BringToFront();
        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(74270), true);
      }
      else
      {
        this.ReportsPanel.BringToFront();
        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
      }
    }

    /// <summary>
    /// Acts only outside the mode that ShowActivePanel treats specially; in that mode the call
    /// changes nothing.
    /// </summary>
    private void ShowSecondaryPanel(object sender, EventArgs e)
    {
      if (CurrentMode != EmbeddedStrings.ReadString(42112))
      {
        this.ReportsPanel.BringToFront();
        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
      }
    }

    /// <summary>
    /// Each call builds a new AdjustmentForm and overwrites openDetailForm. Show with this form as
    /// owner keeps the child modeless but owned, so it stays above the main form and closes with
    /// it.
    /// </summary>
    private void OpenDetailForm(object sender, EventArgs e)
    {
      System.Windows.Forms.Form form = new AdjustmentForm(this);
      this.openDetailForm = form;
      this.openDetailForm.Show((IWin32Window)this);
    }

    /// <summary>
    /// Joins three fields, each followed by the shared suffix, so values A, B and C become A,
    /// suffix, B, suffix, C, suffix. The result is assigned to FilterPreset1 without calling Save
    /// here.
    /// </summary>
    private void SaveFilterPreset(object sender, EventArgs e)
    {
      string preset = naNarrowStatus + EmbeddedStrings.ReadString(18086);
      preset = preset + isIFShift + EmbeddedStrings.ReadString(18086);
      preset = preset + shWidth + EmbeddedStrings.ReadString(18086);
      Settings.Default.FilterPreset1 = preset;
    }

    private void LoadFilterPreset(object sender, EventArgs e)
    {
      // Sends the whole stored preset as a single command string; nothing is split, parsed or
      // checked first.
      string reply = this.radioLink.SendCommand(Settings.Default.FilterPreset1, true);
    }

    private void ToggleFilterForm(object sender, EventArgs e)
    {
      // The menu item's check mark records whether a terminal is currently open, so the two
      // branches must keep it in step with the form.
      if (this.TerminalFormMenuItem.Checked)
      {
        // Closing raises FormClosed, and the handler attached below then detaches the terminal
        // from StatusChanged.
        this.TerminalForm.Close();
        this.TerminalFormMenuItem.Checked = false;
      }
      else
      {
        TerminalForm terminal = new TerminalForm(this);
        this.TerminalForm = terminal;
        // Subscribes the new terminal to StatusChanged before showing it. Closing the terminal
        // unsubscribes it.
        MainForm8.DataReceivedHandler handler = new MainForm8.DataReceivedHandler(terminal.OnCopyRequested);
        this.StatusChanged += handler;
        terminal.FormClosed += (s, args) => this.StatusChanged -= handler;
        this.TerminalForm.Show();
        // The terminal is shown before it subscribes to the band selector's events.
        terminal.SubscribeToWkEvents(this.bandSelector);
        this.TerminalFormMenuItem.Checked = true;
      }
    }
    #endregion
    #region Public methods
    /// <summary>
    /// Column 1 row 0 holds the first receiver's header and row 9 the other receiver's; SetFooter
    /// uses rows 3 and 12 and SetTooltip rows 6 and 15, so each field's two rows lie nine apart.
    /// Two mode strings share the first prefix pair.
    /// </summary>
    public void SetHeader(string value, string receiver)
    {
      if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(75262) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[0][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75279) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[9][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(148357))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(231607) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[0][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231624) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[9][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(54332))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75160) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[0][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[9][1] = value;
        }
      }
      else
      {
        // In any other mode the header goes to a numbered slot rather than to StatusTable, and the
        // table is not updated in this branch.
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          // Slot number is channelIndex2 padded to three digits, for example 7 becomes "007". The
          // value is written first, then the same slot command is sent again without a value.
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
        else
        {
          // The other receiver's slot is offset by 9, so channelIndex2 = 7 gives "016".
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 9).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 9).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
      }
    }

    /// <summary>
    /// Follows the same mode and receiver selection as SetHeader, with its own prefixes and the
    /// rows 3 and 12.
    /// </summary>
    public void SetFooter(string value, string receiver)
    {
      if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[3][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[12][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(148357))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231641) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[3][1] = value;
        }
        else
        {
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(231658) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[12][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(54332))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[3][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[12][1] = value;
        }
      }
      else
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          // Slot offsets are 3 for the first receiver and 12 for the other, so channelIndex2 = 2
          // gives "005" or "014".
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 3).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          string readBack = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 12).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
      }
    }

    /// <summary>
    /// Follows the same mode and receiver selection as SetHeader, with rows 6 and 15 and slot
    /// offsets 6 and 15.
    /// </summary>
    public void SetTooltip(string value, string receiver)
    {
      if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          this.radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[6][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[15][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(148357))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231675) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[6][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231692) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[15][1] = value;
        }
      }
      else if (CurrentMode == EmbeddedStrings.ReadString(54332))
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[6][1] = value;
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
          StatusTable.Rows[15][1] = value;
        }
      }
      else
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          string readBack = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 6).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
        else
        {
          string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
          string readBack = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 15).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
        }
      }
    }

    /// <summary>
    /// Returns GetStateLabel applied to two characters taken from the table. channelIndex2 must be
    /// at least 1, because the row is channelIndex2 - 1 and a negative row index throws.
    /// </summary>
    public string GetHeader(string receiver)
    {
      string label = "";

      if (isAltMode)
      {
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          // channelIndex2 = 1 reads row 0, the row SetHeader writes for the first receiver; larger
          // values read later rows.
          int row = channelIndex2 - 1;
          label = Convert.ToString(StatusTable.Rows[row][1]);
        }
        else
        {
          int row = channelIndex2 + 9 - 1;
          label = Convert.ToString(StatusTable.Rows[row][1]);
        }

        return this.GetStateLabel(label);
      }
      
      if (receiver == EmbeddedStrings.ReadString(75151))
      {
        int row = channelIndex2 - 1;
        string memory = Convert.ToString(StatusTable.Rows[row][9]);
        // Rebuilds the slot command text from the prefix, the three-digit slot number and the
        // memory text in column 9.
        label = EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2).PadLeft(3, '0') + memory;
      }
      else
      {
        int row = channelIndex2 + 9 - 1;
        string memory = Convert.ToString(StatusTable.Rows[row][9]);
        label = EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 9).PadLeft(3, '0') + memory;
      }

      // Substring(5, 2) counts from the start of the prefix, so the built string must be at least
      // seven characters long or ArgumentOutOfRangeException is thrown.
      return this.GetStateLabel(label.Substring(5, 2));
    }

    /// <summary>
    /// Returns the raw text without passing it through GetStateLabel, unlike GetHeader. The first
    /// receiver reads row channelIndex2, and the other reads row channelIndex2 + ChannelCount - 1.
    /// </summary>
    public string GetTooltip(string receiver)
    {
      string label = "";

      if (isAltMode)
      {
        // Inside alt mode both paths read column 1 at the same rows and return the text unchanged.
        if (CurrentMode == EmbeddedStrings.ReadString(148357))
        {
          if (receiver == EmbeddedStrings.ReadString(75151))
          {
            int row = channelIndex2 + 1 - 1;
            label = Convert.ToString(StatusTable.Rows[row][1]);
          }
          else
          {
            int row = channelIndex2 + ChannelCount - 1;
            label = Convert.ToString(StatusTable.Rows[row][1]);
          }

          return label;
        }
        
        if (receiver == EmbeddedStrings.ReadString(75151))
        {
          int row = channelIndex2 + 1 - 1;
          label = Convert.ToString(StatusTable.Rows[row][1]);
        }
        else
        {
          int row = channelIndex2 + ChannelCount - 1;
          label = Convert.ToString(StatusTable.Rows[row][1]);
        }

        return label;
      }

      if (receiver == EmbeddedStrings.ReadString(75151))
      {
        int row = channelIndex2 + 1 - 1;
        string memory = Convert.ToString(StatusTable.Rows[row][9]);
        label = EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 1).PadLeft(3, '0') + memory;
      }
      else
      {
        // For example, channelIndex2 = 4 and ChannelCount = 9 read row 12 and build slot "013".
        int row = channelIndex2 + ChannelCount - 1;
        string memory = Convert.ToString(StatusTable.Rows[row][9]);
        label = EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + ChannelCount).PadLeft(3, '0') + memory;
      }

      // Takes three characters from index 5, so the built string must be at least eight characters
      // long or ArgumentOutOfRangeException is thrown.
      return label.Substring(5, 3);
    }
    #endregion
  }

}
