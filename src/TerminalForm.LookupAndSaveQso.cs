/*
 * Looks up the callsign typed in the form, records the result as a row in LogTable, and then
 * passes the contact to one of several logging destinations chosen by mode flags. SaveQsoClick
 * drives the sequence: it validates two calls, refreshes mode, reference and title values from
 * Config, calls TryLookupCallsign to append a row, then calls the destination's save method and
 * deletes that row if the save fails. TryLookupCallsign and TrySaveQso share state through fields
 * such as LookupFields, QueriedCallsign, Frequency2, CallSign and GridSquare, so TrySaveQso relies
 * on a lookup having just appended the row it reads. ShowSettings and ToggleViewer open the
 * settings dialog and the log viewer window.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
  public partial class TerminalForm : Form
  {
    /// <summary>
    /// Returns false only for an empty callsign box or an exception; when the service reports an
    /// error it still appends a row and returns true. Element 13 of LookupFields is treated as a
    /// status text: empty, or containing either of two markers, counts as a usable result.
    /// </summary>
    private bool TryLookupCallsign()
    {
      try
      {
        if (!string.IsNullOrEmpty(CallsignBox.Text))
        {
          CallsignClient client = new CallsignClient();
          QueriedCallsign = CallsignBox.Text;

          // While IsLookupBlocked is set, no query is made and the LookupFields left by the
          // previous lookup are reused, so the row carries that earlier data.
          if (!IsLookupBlocked)
          {
            LookupFields = client.LookupCallsign(QueriedCallsign, "", "", "");
          }
          if (string.IsNullOrEmpty(LookupFields[13]) ||
          LookupFields[13].Contains(EmbeddedStrings.ReadString(123236)) ||
          LookupFields[13].Contains(EmbeddedStrings.ReadString(123255)))
          {
            // LookupSummary joins fields 2 through 7 with the same separator between each pair; it
            // is rebuilt only on this branch, so the error path below reuses the summary from the
            // last usable lookup.
            LookupSummary = LookupFields[2] + EmbeddedStrings.ReadString(17024) + LookupFields[3] + EmbeddedStrings.ReadString(17024) + LookupFields[4] + EmbeddedStrings.ReadString(17024) + LookupFields[5] + EmbeddedStrings.ReadString(17024) + LookupFields[6] + EmbeddedStrings.ReadString(17024) + LookupFields[7];
            // The licence id returned by the service replaces ApiKey, the key the lookup window
            // (QrzForm) reuses instead of logging in again.
            ApiKey = LookupFields[15];
            // Both time strings come from this single UtcNow value and differ only in format, so
            // the two time columns always describe the same instant.
            DateTime now = DateTime.UtcNow;
            string utcTimeFormat = EmbeddedStrings.ReadString(123290);
            string localTimeFormat = EmbeddedStrings.ReadString(106265);
            string utcTime2 = now.ToString(utcTimeFormat);
            string localTime2 = now.ToString(localTimeFormat);
            string info2 = CommandBuffer;
            // In read-only mode no row is appended, yet the method still returns true.
            if (!IsReadOnly)
            {
              // A null first field means the service returned no callsign; the typed text fills
              // it, and the status text then chooses which note is appended to CommandBuffer.
              if (LookupFields[0] == null)
              {
                LookupFields[0] = CallsignBox.Text;
                if (LookupFields[13].Contains(EmbeddedStrings.ReadString(123236)))
                {
                  info2 = CommandBuffer + EmbeddedStrings.ReadString(123307);
                  CommandBuffer = info2;
                }
                else if (LookupFields[13].Contains(EmbeddedStrings.ReadString(123255)))
                {
                  info2 = CommandBuffer + EmbeddedStrings.ReadString(123346) + LookupFields[13];
                  CommandBuffer = info2;
                  // Only the first such status shows the message; setting IsLookupBlocked disables
                  // the button and also makes the query above skip on later calls.
                  if (!IsLookupBlocked)
                  {
                    MessageBox.Show(EmbeddedStrings.ReadString(123353));
                    IsLookupBlocked = true;
                    LookupButton.Enabled = false;
                  }
                }
                else
                {
                  // Reached only when neither marker is present in the status, which lifts any
                  // earlier block.
                  IsLookupBlocked = false;
                }
              }
              // The value order must match LogTable's columns, because TrySaveQso later reads this
              // row back by column name.
              LogTable.Rows.Add(LookupFields[0], LookupFields[2], LookupSummary, LookupFields[5], LookupFields[7], LookupFields[8], LookupFields[9], LookupFields[10], Frequency2, LatitudeValue, CallSign, NameBox.Text, CityBox.Text, localTime2, utcTime2, LookupFields[11], LookupFields[12], info2, "", GridSquare);
            }
            return true;
          }
          else if (LookupFields[13].Contains(EmbeddedStrings.ReadString(99544)))
          {
            MessageBox.Show(EmbeddedStrings.ReadString(123669));
            ApiKey = "";
          }
          else if (LookupFields[13].Contains(EmbeddedStrings.ReadString(123788)) || LookupFields[13].Contains(EmbeddedStrings.ReadString(13938)))
          {
            // IsLookupWarned limits this warning to once for the life of the form.
            if (!IsLookupWarned)
            {
              MessageBox.Show(EmbeddedStrings.ReadString(123805));
              IsLookupWarned = true;
            }
          }
          else
          {
            MessageBox.Show(LookupFields[13]);
          }
          // After any error branch a row is still appended from the previous LookupFields and the
          // current CommandBuffer, and true is returned, so the caller goes on to save.
          DateTime stamp = DateTime.UtcNow;
          string utcFormat = EmbeddedStrings.ReadString(123290);
          string localFormat = EmbeddedStrings.ReadString(106265);
          string utcTime = stamp.ToString(utcFormat);
          string localTime = stamp.ToString(localFormat);
          string info = CommandBuffer;
          LogTable.Rows.Add(LookupFields[0], LookupFields[2], LookupSummary, LookupFields[5], LookupFields[7], LookupFields[8], LookupFields[9], LookupFields[10], Frequency2, LatitudeValue, CallSign, NameBox.Text, CityBox.Text, localTime, utcTime, LookupFields[11], LookupFields[12], info);
          return true;
        }
        else
        {
          MessageBox.Show(EmbeddedStrings.ReadString(124215));
          return false;
        }
      }
      catch (Exception)
      {
        // Any exception becomes false; the caller then writes its failure text into the callsign
        // box and returns before saving.
        return false;
      }
    }
    /// <summary>
    /// Both validations must pass before anything is looked up or saved; either failing returns
    /// with no row added.
    /// </summary>
    private void SaveQsoClick(object sender, EventArgs e)
    {
      var isValid = ValidateFirstCall();
      if (!isValid)
      {
        return; 
      }
      isValid = ValidateSecondCall();
      if (!isValid)
      {
        return;
      }
      if (!IsLookupBlocked)
      {
        // Checked only while lookups are not yet blocked, so the message shows once; after that
        // the click still continues to the save below.
        if (String.IsNullOrEmpty(LogPath) || String.IsNullOrEmpty(ContactFilePath) || String.IsNullOrEmpty(BandText) || String.IsNullOrEmpty(GridSquare))
        {
          MessageBox.Show(EmbeddedStrings.ReadString(124272));
          LookupButton.Enabled = false;
          IsLookupBlocked = true;
        }
      }
      // These values are refreshed on every click, before the lookup, so both the new row and the
      // destination use the current configuration.
      String notes = Config.GetNotes();
      LatitudeValue = ResolveModeName(notes);
      string reference = Config.GetReference();
      CallSign = ExtractModeLetter(reference);
      Frequency2 = Config.GetTitle();
      // Besides an empty box, two specific texts are refused and lead to the message at the end
      // instead of a save.
      if (!String.IsNullOrEmpty(CallsignBox.Text) && CallsignBox.Text != EmbeddedStrings.ReadString(118743) && CallsignBox.Text != EmbeddedStrings.ReadString(118760))
      {
        // A lookup in read-only mode adds no row, so a failed save below removes the last row
        // only when the lookup added one.
        int rowsBeforeLookup = LogTable.Rows.Count;
        // QSO mode is tested first and returns, so it wins over every other flag; the remaining
        // branches follow in else-if order, so each contact goes to one destination only.
        if (IsQsoMode)
        {
          var lookedUp = TryLookupCallsign();
          if (!lookedUp)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            return;
          }
          var sent = SendLogOverUdp();
          if (!sent)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            // A row the lookup appended just before this is removed to keep the table matching
            // what was actually saved. Delete on a newly added row drops it outright.
            if (LogTable.Rows.Count > rowsBeforeLookup)
            {
              DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
              lastRow.Delete();
            }
            return;
          }
          CallsignBox.Text = EmbeddedStrings.ReadString(124678);
          return;
        }
        if(IsContestMode)
        { 
          // The title value is divided by 1,000,000; for example "14074000" gives 14.074, and
          // Frequency2 becomes "14.074" (Convert uses the current culture for both steps).
          Frequency = Convert.ToDouble(Frequency2)/1000000;  
          Frequency2 = Convert.ToString(Frequency);
          // An empty CallSign2 sends the save through the branch below, which first creates the
          // export file.
          if (CallSign2 != "")
          { 
            var lookedUp = TryLookupCallsign();
            if (!lookedUp)
            {
              CallsignBox.Text = EmbeddedStrings.ReadString(124695);
              return;
            }
            var appended = AppendLogToFile();
            if (!appended)
            {
              CallsignBox.Text = EmbeddedStrings.ReadString(124695);
              if (LogTable.Rows.Count > rowsBeforeLookup)
              {
                DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
                lastRow.Delete();
              }
              return;
            }
            // IsPendingEdit is cleared only after the append succeeds.
            IsPendingEdit = false;
            CallsignBox.Text = EmbeddedStrings.ReadString(124678);
          }
          else
          {
            // If the export file cannot be created, contest mode is switched off, the window title
            // and the stored logging type are both set from the same string, and nothing is looked
            // up or saved.
            var created = CreateExportFile();
            if (!created)
            {
              CallSign2 = "";
              IsContestMode = false;
              ApplyWindowTitle(EmbeddedStrings.ReadString(44193));
              ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44193);
              return;
            }
            var lookedUp = TryLookupCallsign();
            if (!lookedUp)
            {
              CallsignBox.Text = EmbeddedStrings.ReadString(124695);
              return;
            }
            var appended = AppendLogToFile();
            if (!appended)
            {
              CallsignBox.Text = EmbeddedStrings.ReadString(124695);
              if (LogTable.Rows.Count > rowsBeforeLookup)
              {
                DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
                lastRow.Delete();
              }
              return;
            }
            IsPendingEdit = false;
            ApplyWindowTitle(EmbeddedStrings.ReadString(44136));
           CallsignBox.Text = EmbeddedStrings.ReadString(124678);
            return;
          }
        }
        else if (IsSatelliteMode)
        {
          // Unlike the other modes, no division is applied here; the value is only reparsed and
          // reformatted, so "145.8" stays "145.8".
          Frequency = Convert.ToDouble(Frequency2);
          Frequency2 = Convert.ToString(Frequency);
          var lookedUp = TryLookupCallsign();
          if (!lookedUp)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            return;
          }
          var saved = SaveToDatabase();
          if (!saved)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            if (LogTable.Rows.Count > rowsBeforeLookup)
            {
              DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
              lastRow.Delete();
            }
            return;
          }
          CallsignBox.Text  = EmbeddedStrings.ReadString(124678);
        }
        else if (IsRepeaterMode)
        {
          Frequency = Convert.ToDouble(Frequency2)/1000000;
          Frequency2 = Convert.ToString(Frequency);
          var lookedUp = TryLookupCallsign();
          if (!lookedUp)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            return;
          }
          var sent = SendToDxKeeper();
          if (!sent)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            if (LogTable.Rows.Count > rowsBeforeLookup)
            {
              DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
              lastRow.Delete();
            }
            return;
          }
          CallsignBox.Text = EmbeddedStrings.ReadString(124678);
        }
        else if (IsMuted )
        {
          Frequency = Convert.ToDouble(Frequency2)/1000000;
          Frequency2 = Convert.ToString(Frequency);
          var lookedUp = TryLookupCallsign();
          if (!lookedUp)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            return;
          }
          var sent = SendToN3fjpServer();
          if (!sent)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            if (LogTable.Rows.Count > rowsBeforeLookup)
            {
              DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
              lastRow.Delete();
            }
            return;
          }            
          CallsignBox.Text = EmbeddedStrings.ReadString(124678);
        }
        else if (IsOperatorMode)
        {
          Frequency = Convert.ToDouble(Frequency2)/1000000;
          Frequency2 = Convert.ToString(Frequency);
          // GridSquare takes the operator callsign before the lookup, so the appended row carries
          // it in its last column; TrySaveQso assigns it again.
          GridSquare = ElmeLix.Properties.Settings.Default.OperatorCallsign;
          var lookedUp = TryLookupCallsign();
          if (!lookedUp)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            return;
          }
          var saved = TrySaveQso();
          if (!saved)
          {
            CallsignBox.Text = EmbeddedStrings.ReadString(124695);
            if (LogTable.Rows.Count > rowsBeforeLookup)
            {
              DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
              lastRow.Delete();
            }
            return;
          }
          CallsignBox.Text = EmbeddedStrings.ReadString(124678);
        }
        else
        {
          // No mode flag is set: only a message is shown, with no lookup and no row.
          MessageBox.Show(EmbeddedStrings.ReadString(124710));
        }
      }
      else
      {
        MessageBox.Show(EmbeddedStrings.ReadString(124821));
      }
    }
    /// <summary>
    /// Builds the logbook record from the last LogTable row plus QueriedCallsign, Frequency2 and
    /// CallSign. An empty table gives index -1, which throws and yields false.
    /// </summary>
    private bool TrySaveQso()
    {
      try
      {
        DataRow lastRow = LogTable.Rows[LogTable.Rows.Count - 1];
        string firstValue = lastRow[EmbeddedStrings.ReadString(15237)].ToString();
        string secondValue = lastRow[EmbeddedStrings.ReadString(122275)].ToString();
        GridSquare = ElmeLix.Properties.Settings.Default.OperatorCallsign;
        LogbookDatabase.QsoRecord record = new LogbookDatabase.QsoRecord(QueriedCallsign, Frequency2, CallSign, lastRow[EmbeddedStrings.ReadString(48303)].ToString(), lastRow[EmbeddedStrings.ReadString(48340)].ToString(), lastRow[EmbeddedStrings.ReadString(48312)].ToString(), lastRow[EmbeddedStrings.ReadString(119863)].ToString(), lastRow[EmbeddedStrings.ReadString(122284)].ToString(), lastRow[EmbeddedStrings.ReadString(119903)].ToString(), lastRow[EmbeddedStrings.ReadString(122275)].ToString(), lastRow[EmbeddedStrings.ReadString(15237)].ToString(), "", lastRow[EmbeddedStrings.ReadString(124880)].ToString());
        // A failure the logbook reports in its result, as well as an exception, makes this method
        // report failure.
        LogbookDatabase.OperationResult result = LogbookDatabase.SaveContact(record);
        return result.Success;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// The first toggle creates a new LogForm bound to this form, keeps it in both LogViewer and
    /// ViewerWindow and shows it; a later toggle closes that window and unchecks the menu item.
    /// </summary>
    private void ToggleViewer(object sender, EventArgs e)
    {
      if (!IsCatConnected)
      {
        OptionsMenuItem.Checked = true;
        LogViewer = new LogForm(this);
        this.ViewerWindow = this.LogViewer;
        ViewerWindow.Show();
        IsCatConnected = true;
      }
      else
      {
        this.ViewerWindow.Close();
        OptionsMenuItem.Checked = false;
      }
    }
    /// <summary>
    /// ShowDialog is modal, so the comparison below runs only after the dialog closes.
    /// </summary>
    private void ShowSettings(object sender, EventArgs e)
    {
      SettingsMenuItem.Checked = false;
      var previousLoggingType = ElmeLix.Properties.Settings.Default.TypeOfLogging;
      LogSettingsForm settingsForm = new LogSettingsForm(this);
      settingsForm.StartPosition = FormStartPosition.CenterParent;
      settingsForm.ShowDialog(this);
      if (previousLoggingType != ElmeLix.Properties.Settings.Default.TypeOfLogging)
      {
        // A changed logging type empties the table, so rows meant for one destination are not kept
        // beside another's.
        LogTable.Rows.Clear();
      }
      // Here contest mode is tested before QSO mode, the reverse of the order in SaveQsoClick.
      if (IsContestMode)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44136));
      }
      else if (IsQsoMode)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44180));
      }
      else if (IsSatelliteMode)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44145));
        // Satellite mode reopens its database each time the settings dialog closes; a failure
        // shows only a message and the mode stays selected.
        var opened = OpenHrdDatabase();
        if (!opened)
        {
          MessageBox.Show(EmbeddedStrings.ReadString(124897));
        }
      }
      else if (IsRepeaterMode)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44152));
      }
      else if (IsMuted)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44169));
      }
      else if (IsQsoMode)
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44180));
      }
      else
      {
        ApplyWindowTitle(EmbeddedStrings.ReadString(44193));
      }      
    }
  }
}
