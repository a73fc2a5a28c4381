/*
 * Handles clicks on the notch, narrow and roofing-filter controls, plus a mode-change event on the
 * main form. Each handler sends one or more command strings through radioLink.SendCommand, then
 * updates button colours, cached status fields and, when the SpeechEnable setting is on, a spoken
 * announcement. The notch and narrow handlers use a button's ForeColor as the on/off state, so
 * that colour must stay in step or the next click sends the other command. Every handler branches
 * on isSecondaryMode and then on CurrentMode: some modes reuse the main commands and fields, the
 * rest use separate commands and the Sub fields. All command and speech text comes from
 * EmbeddedStrings.ReadString by numeric key.
 */
using System;
using System.Windows.Forms;
using ElmeLix;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
  {
    /// <summary>
    /// Toggles the notch state. The speech keys are the same on every path: 265281 when the button
    /// turns inactive and 265296 when it turns active. Only the command keys and the cached field
    /// differ between the main and secondary paths.
    /// </summary>
    private void NotchButton_Click(object sender, EventArgs e)
    {
      if (!isSecondaryMode)
      {
        // The button colour is the only notch state read here, so any other code that sets
        // notchButton.ForeColor changes which command the next click sends.
        if (notchButton.ForeColor == activeColor)
        {
          radioLink.SendCommand(EmbeddedStrings.ReadString(71892), true);
          notchButton.ForeColor = inactiveColor;
          notchButton.FlatStyle = FlatStyle.Popup;
          // bcAutoNotch is overwritten on every click on this path, so it tracks the colour just
          // given to notchButton.
          bcAutoNotch = EmbeddedStrings.ReadString(71903);
          notchHintLabel.Visible = false;
          //Set flags and notifications
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            // Pop any queued speaker messages
            SpeechAnnouncer.CancelSpeech();
            // Alert user
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265281));
          }
        }
        else
        {
          radioLink.SendCommand(EmbeddedStrings.ReadString(71912), true);
          notchButton.ForeColor = activeColor;
          notchButton.FlatStyle = FlatStyle.Standard;
          bcAutoNotch = EmbeddedStrings.ReadString(71923);
          // notchHintLabel is shown only while the button carries activeColor and hidden again
          // when it returns to inactiveColor.
          notchHintLabel.Visible = true;
          //Set flags and notifications
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            // Pop any queued speaker messages
            SpeechAnnouncer.CancelSpeech();
            // Alert user
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265296));
          }
        }
      }
      else
      {
        // In secondary mode, a CurrentMode equal to the key-42139 or key-42068 string repeats the
        // non-secondary branch exactly. It sends keys 71892/71912 and updates bcAutoNotch, not
        // bcSubAutoNotch.
        if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
        {
          if (notchButton.ForeColor == activeColor)
          {
            radioLink.SendCommand(EmbeddedStrings.ReadString(71892), true);
            notchButton.ForeColor = inactiveColor;
            notchButton.FlatStyle = FlatStyle.Popup;
            bcAutoNotch = EmbeddedStrings.ReadString(71903);
            notchHintLabel.Visible = false;
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265281));
            }
          }
          else
          {
            radioLink.SendCommand(EmbeddedStrings.ReadString(71912), true);
            notchButton.ForeColor = activeColor;
            notchButton.FlatStyle = FlatStyle.Standard;
            bcAutoNotch = EmbeddedStrings.ReadString(71923);
            notchHintLabel.Visible = true;
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265296));
            }
          }
        }
        else
        {
          // Every other secondary-mode value uses keys 230958/230978 and records into
          // bcSubAutoNotch, leaving bcAutoNotch unchanged. notchButton and notchHintLabel serve
          // both fields, so they show whichever notch state was toggled last.
          if (notchButton.ForeColor == activeColor)
          {
            string bo = radioLink.SendCommand(EmbeddedStrings.ReadString(230958), true);
            notchButton.ForeColor = inactiveColor;
            notchButton.FlatStyle = FlatStyle.Popup;
            bcSubAutoNotch = EmbeddedStrings.ReadString(230969);
            notchHintLabel.Visible = false;
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265281));
            }
          }
          else
          {
            string bu = radioLink.SendCommand(EmbeddedStrings.ReadString(230978), true);
            notchButton.ForeColor = activeColor;
            notchButton.FlatStyle = FlatStyle.Standard;
            bcSubAutoNotch = EmbeddedStrings.ReadString(211220);
            notchHintLabel.Visible = true;
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265296));
            }
          }
        }
      }
    }

    /// <summary>
    /// Has three behaviours, chosen first by CurrentMode and then by isAltMode. Only the last one,
    /// outside alt mode, changes SecondaryButton2 and a narrow status field. The first two leave
    /// the button colour alone, so repeated clicks in those branches send the same commands every
    /// time.
    /// </summary>
    private void NarrowButton_Click(object sender, EventArgs e)
    {
      // With CurrentMode equal to the key-148357 string, only a command is sent, chosen by whether
      // SecondaryButton2 shows inactiveColor. Outside secondary mode the keys are 71932/71952;
      // inside it they are 230989/231000. No colour, field or speech is updated. This test comes
      // before isAltMode, so it applies in alt mode too.
      if (CurrentMode == EmbeddedStrings.ReadString(148357))
      {
        if (!isSecondaryMode)
        {
          if (SecondaryButton2.ForeColor == inactiveColor)
          {
            radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
          }
          else
          {
            radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
          }
        }
        else
        {
          if (SecondaryButton2.ForeColor == inactiveColor)
          {
            string bd = radioLink.SendCommand(EmbeddedStrings.ReadString(230989), true);
          }
          else
          {
            string bg = radioLink.SendCommand(EmbeddedStrings.ReadString(231000), true);
          }
        }
      }
      else
      {
        // Alt mode sends a fixed pair of commands on each click instead of toggling. It then sets
        // ValueLabel to the key-79747 string and speaks key 231011 on all three of its paths.
        if (isAltMode)
        {
          if (!isSecondaryMode)
          {
            radioLink.SendCommand(EmbeddedStrings.ReadString(76540), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
            ValueLabel.Text = EmbeddedStrings.ReadString(79747);
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
            }
          }
          else
          {
            // In secondary mode only the key-54332 mode reuses the main pair 76540/76260. Every
            // other mode goes to the 231038/231059 pair, including the two modes that share main
            // commands in the notch handler.
            if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
              string bs = radioLink.SendCommand(EmbeddedStrings.ReadString(76540), true);
              string bv = radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
              ValueLabel.Text = EmbeddedStrings.ReadString(79747);
              if (ElmeLix.Properties.Settings.Default.SpeechEnable)
              {
                // Pop any queued speaker messages
                SpeechAnnouncer.CancelSpeech();
                // Alert user
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
              }
            }
            else
            {
              radioLink.SendCommand(EmbeddedStrings.ReadString(231038), true);
              radioLink.SendCommand(EmbeddedStrings.ReadString(231059), true);
              ValueLabel.Text = EmbeddedStrings.ReadString(79747);
              if (ElmeLix.Properties.Settings.Default.SpeechEnable)
              {
                // Pop any queued speaker messages
                SpeechAnnouncer.CancelSpeech();
                // Alert user
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(231011));
              }
            }
          }
        }
        else
        {
          // Outside alt mode the click toggles the button. inactiveColor on SecondaryButton2 means
          // this click sends the activating key and switches the button to activeColor and
          // Standard style; otherwise the button returns to inactiveColor and Popup.
          if (!isSecondaryMode)
          {
            if (SecondaryButton2.ForeColor == inactiveColor)
            {
              string ck = radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
              SecondaryButton2.ForeColor = activeColor;
              SecondaryButton2.FlatStyle = FlatStyle.Standard;
              // naNarrowStatus receives the key-71943 string on activation and the key-69716
              // string on deactivation. The two secondary modes below store the same values in
              // naSubNarrowStatus, while the other secondary modes use keys 211141 and 228117.
              naNarrowStatus = EmbeddedStrings.ReadString(71943);
              //Set flags and notifications
              string co = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
              // After the toggle command, keys 51617 and then 52487 are sent whichever direction
              // was chosen.
              string cr = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
              if (ElmeLix.Properties.Settings.Default.SpeechEnable)
              {
                // Pop any queued speaker messages
                SpeechAnnouncer.CancelSpeech();
                // Alert user
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
              }
            }
            else
            {
              string ct = radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
              SecondaryButton2.ForeColor = inactiveColor;
              SecondaryButton2.FlatStyle = FlatStyle.Popup;
              naNarrowStatus = EmbeddedStrings.ReadString(69716);
              //Set flags and notifications
              string cc = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
              string cf = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
              if (ElmeLix.Properties.Settings.Default.SpeechEnable)
              {
                // Pop any queued speaker messages
                SpeechAnnouncer.CancelSpeech();
                // Alert user
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
              }
            }
          }
          else
          {
            // The key-42139 and key-42068 modes use the main toggle keys 71932/71952 but record
            // into naSubNarrowStatus, then send 51617 and 52487. Other secondary modes use
            // 230989/231000 and follow up with 51617 and 68928.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
              if (SecondaryButton2.ForeColor == inactiveColor)
              {
                string dm = radioLink.SendCommand(EmbeddedStrings.ReadString(71932), true);
                SecondaryButton2.ForeColor = activeColor;
                SecondaryButton2.FlatStyle = FlatStyle.Standard;
                naSubNarrowStatus = EmbeddedStrings.ReadString(71943);
                //Set flags and notifications
                string dp = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
                string dq = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                  // Pop any queued speaker messages
                  SpeechAnnouncer.CancelSpeech();
                  // Alert user
                  SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
                }
              }
              else
              {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
                SecondaryButton2.ForeColor = inactiveColor;
                SecondaryButton2.FlatStyle = FlatStyle.Popup;
                naSubNarrowStatus = EmbeddedStrings.ReadString(69716);
                //Set flags and notifications
                string dt = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
                string dw = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                  // Pop any queued speaker messages
                  SpeechAnnouncer.CancelSpeech();
                  // Alert user
                  SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
                }
              }
            }
            else
            {
              // Example: outside alt mode, in secondary mode with a CurrentMode that is none of
              // keys 148357, 42139 or 42068, and the button showing inactiveColor. The click sends
              // key 230989, turns the button active, sets naSubNarrowStatus to the key-211141
              // string, then sends 51617 and 68928.
              if (SecondaryButton2.ForeColor == inactiveColor)
              {
                string ed = radioLink.SendCommand(EmbeddedStrings.ReadString(230989), true);
                SecondaryButton2.ForeColor = activeColor;
                SecondaryButton2.FlatStyle = FlatStyle.Standard;
                naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
                //Set flags and notifications
                string ef = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
                string eg = radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                  // Pop any queued speaker messages
                  SpeechAnnouncer.CancelSpeech();
                  // Alert user
                  SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135042));
                }
              }
              else
              {
                radioLink.SendCommand(EmbeddedStrings.ReadString(231000), true);
                SecondaryButton2.ForeColor = inactiveColor;
                SecondaryButton2.FlatStyle = FlatStyle.Popup;
                naSubNarrowStatus = EmbeddedStrings.ReadString(228117);
                //Set flags and notifications
                string eh = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
                string ei = radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                  // Pop any queued speaker messages
                  SpeechAnnouncer.CancelSpeech();
                  // Alert user
                  SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135089));
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Sends a roofing-filter command without toggling. Each click on a given path sends the same
    /// command and writes the same value into the cached roofing field, so repeated clicks repeat
    /// identical work.
    /// </summary>
    private void RoofingFilter_Click(object sender, EventArgs e)
    {
      if (!isSecondaryMode)
      {
        string ah = radioLink.SendCommand(EmbeddedStrings.ReadString(68609), true);
        rfRoofingFilter = EmbeddedStrings.ReadString(228339);
        // Outside secondary mode the command (key 68609) and rfRoofingFilter value do not depend
        // on isAltMode. Only the announcement does: key 129211 in alt mode and key 265309
        // otherwise.
        if (isAltMode)
        {
          //Set flags and notifications
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            // Pop any queued speaker messages
            SpeechAnnouncer.CancelSpeech();
            // Alert user
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129211));
          }
        }
        else
        {
          //Set flags and notifications
          if (ElmeLix.Properties.Settings.Default.SpeechEnable)
          {
            // Pop any queued speaker messages
            SpeechAnnouncer.CancelSpeech();
            // Alert user
            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265309));
          }
        }
      }
      else
      {
        // @as is true when CurrentMode equals the key-42139, key-42068 or key-54332 string. Those
        // three modes reuse key 68609 and rfRoofingFilter, and neither secondary path speaks.
        bool @as;
        if (!(CurrentMode == EmbeddedStrings.ReadString(42139)) && !(CurrentMode == EmbeddedStrings.ReadString(42068)))
          @as = CurrentMode == EmbeddedStrings.ReadString(54332);
        else
          @as = true;

        if (@as)
        {
          string ax = radioLink.SendCommand(EmbeddedStrings.ReadString(68609), true);
          rfRoofingFilter = EmbeddedStrings.ReadString(228339);
        }
        else
        {
          // Other secondary modes send key 231074 and update only rfSubRoofingFilter, leaving
          // rfRoofingFilter unchanged.
          string ay = radioLink.SendCommand(EmbeddedStrings.ReadString(231074), true);
          rfSubRoofingFilter = EmbeddedStrings.ReadString(228408);
        }
      }
    }

    /// <summary>
    /// Mirrors RoofingFilter_Click, using keys 68620/231085 and the field values 228348/228417
    /// instead. It runs only when the cached mode is outside a fixed list. For a listed mode
    /// nothing is sent and no field or speech changes.
    /// </summary>
    private void ModeChanged(object sender, EventArgs e)
    {
      bool aw;
      // aw is true only when mdCached differs from all six strings, keys 69509, 69563, 69572,
      // 69608, 69518 and 69590. This outer test reads mdCached, but the secondary-mode choice
      // below reads CurrentMode, so each must be up to date when the event fires.
      if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69608) && mdCached != EmbeddedStrings.ReadString(69518))
        aw = mdCached != EmbeddedStrings.ReadString(69590);
      else
        aw = false;

      if (aw)
      {
        if (!isSecondaryMode)
        {
          // Outside secondary mode the command and the rfRoofingFilter value are the same in alt
          // and non-alt mode. isAltMode picks only the announcement, key 129312 or key 265366.
          string az = radioLink.SendCommand(EmbeddedStrings.ReadString(68620), true);
          rfRoofingFilter = EmbeddedStrings.ReadString(228348);
          if (isAltMode)
          {
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129312));
            }
          }
          else
          {
            //Set flags and notifications
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
              // Pop any queued speaker messages
              SpeechAnnouncer.CancelSpeech();
              // Alert user
              SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265366));
            }
          }
        }
        else
        {
          // bn uses the same three-mode test as @as in RoofingFilter_Click, so both handlers pick
          // the main command and rfRoofingFilter for exactly the same modes.
          bool bn;
          if (!(CurrentMode == EmbeddedStrings.ReadString(42139)) && !(CurrentMode == EmbeddedStrings.ReadString(42068)))
            bn = CurrentMode == EmbeddedStrings.ReadString(54332);
          else
            bn = true;

          if (bn)
          {
            string bo = radioLink.SendCommand(EmbeddedStrings.ReadString(68620), true);
            rfRoofingFilter = EmbeddedStrings.ReadString(228348);
          }
          else
          {
            // Other secondary modes get key 231085 and rfSubRoofingFilter. As in the click
            // handler, no speech is produced on either secondary path.
            string bt = radioLink.SendCommand(EmbeddedStrings.ReadString(231085), true);
            rfSubRoofingFilter = EmbeddedStrings.ReadString(228417);
          }
        }
      }
    }
  }
}
