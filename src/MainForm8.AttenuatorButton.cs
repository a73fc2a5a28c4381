/*
 * Turns a click on ReloadButton into one command sent through radioLink. The command is picked
 * from the CurrentMode value, the isAltMode and isSecondaryMode flags and the button's current
 * caption. After the send, the handler restyles the button, either with activeColor and Standard
 * style or with inactiveColor and Popup style. In most branches it also records a matching value
 * in raAttenuator or raSubAttenuator and, when the SpeechEnable setting is on, speaks an
 * announcement through SpeechAnnouncer. Every mode and caption test compares against a string
 * fetched by number from EmbeddedStrings, so values written into CurrentMode and ReloadButton.Text
 * must match those strings exactly.
 */
using System;
using System.Windows.Forms;
namespace RadioControl {
    using ElmeLix;
    
    
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore {
        
        /// <summary>
        /// The decision tree has three levels: the mode group, then isSecondaryMode in most groups,
        /// then an exact, case-sensitive string comparison of the caption. A caption that matches
        /// none of the listed strings falls through every branch, so that click sends nothing and
        /// changes no state. This handler never edits ReloadButton.Text, so clicking again with the
        /// same caption repeats the same command.
        /// </summary>
        private void ReloadButton_Click(object sender, System.EventArgs e) {
            // First mode group: CurrentMode equals any of three mode strings. In this group the
            // primary and secondary sub-branches send the same commands and both write
            // raAttenuator, so raSubAttenuator is not touched here whatever isSecondaryMode holds.
            if (((CurrentMode == EmbeddedStrings.ReadString(42139)) 
                        || (CurrentMode == EmbeddedStrings.ReadString(42068)) 
                        || (CurrentMode == EmbeddedStrings.ReadString(54332)))) {
                // Primary path (isSecondaryMode false): four captions are recognised, each with
                // its own command, stored value and announcement.
                if ((isSecondaryMode == false)) {
                    // The caption is read once, so every comparison in the chain below tests the
                    // same value.
                    string buttonText = this.ReloadButton.Text;
                    // Caption ReadString(128792) maps to command ReadString(70810), stored value
                    // ReadString(69734) and announcement ReadString(128872). The same command and
                    // value pair recurs for this caption in the second group's primary path and in
                    // the fallback primary path, though the fallback speaks a different
                    // announcement.
                    if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                        // If SendCommand throws, the restyling and stored value below are skipped,
                        // because nothing in this handler catches exceptions; otherwise its reply
                        // is not inspected before the button changes.
                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                        // Three of the four captions in this chain leave the button in activeColor
                        // with Standard style; only ReadString(128951) switches it to
                        // inactiveColor with Popup.
                        this.ReloadButton.ForeColor = this.activeColor;
                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        // raAttenuator is set only after the send returns, so it reflects the last
                        // command issued from this handler for the primary side.
                        raAttenuator = EmbeddedStrings.ReadString(69734);
                        // The setting is read on each click, so a change to SpeechEnable takes
                        // effect on the next press.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            // CancelSpeech is called before Speak in every announcing branch, so
                            // the announcement for this press is issued after any earlier one has
                            // been told to stop.
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                        }
                    }
                    else {
                        // Second caption ReadString(79080): sends ReadString(70832), stores
                        // ReadString(69743) and announces ReadString(128916).
                        if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                            this.ReloadButton.ForeColor = this.activeColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            raAttenuator = EmbeddedStrings.ReadString(69743);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                            }
                        }
                        else {
                            // Third caption ReadString(128905) sends ReadString(70843), stores
                            // ReadString(69752) and announces ReadString(128962).
                            if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                raAttenuator = EmbeddedStrings.ReadString(69752);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                }
                            }
                            else {
                                // Fourth caption ReadString(128951) sends ReadString(70821) and
                                // stores ReadString(69725). It is the one branch in this chain
                                // that applies inactiveColor.
                                if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                                    // Popup style with inactiveColor is the counterpart of the
                                    // Standard and activeColor pair set by the other captions. The
                                    // toggle in the second group tests ForeColor against
                                    // activeColor, so these colours also act as state there.
                                    this.ReloadButton.ForeColor = this.inactiveColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                    raAttenuator = EmbeddedStrings.ReadString(69725);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Secondary path of the first group: the captions, commands, stored values and
                    // announcements match the primary path above, including the writes to
                    // raAttenuator.
                    string buttonText = this.ReloadButton.Text;
                    if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                        this.ReloadButton.ForeColor = this.activeColor;
                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        raAttenuator = EmbeddedStrings.ReadString(69734);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                        }
                    }
                    else {
                        if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                            this.ReloadButton.ForeColor = this.activeColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            raAttenuator = EmbeddedStrings.ReadString(69743);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                            }
                        }
                        else {
                            if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                raAttenuator = EmbeddedStrings.ReadString(69752);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                }
                            }
                            else {
                                if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                                    this.ReloadButton.ForeColor = this.inactiveColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                    raAttenuator = EmbeddedStrings.ReadString(69725);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                // Second mode group: reached only when the first group did not match, and entered
                // when CurrentMode equals ReadString(42041) or isAltMode is true. Because
                // isAltMode alone is enough, a true flag routes any otherwise unmatched mode here
                // instead of to the fallback block.
                if (((CurrentMode == EmbeddedStrings.ReadString(42041)) 
                            || (this.isAltMode == true))) {
                    // Inside the second group, a CurrentMode equal to ReadString(148357) gets a
                    // two-state toggle instead of the caption chain. The toggle ignores the
                    // caption and isSecondaryMode, writes neither raAttenuator nor
                    // raSubAttenuator, and speaks nothing.
                    if ((CurrentMode == EmbeddedStrings.ReadString(148357))) {
                        // ForeColor is the only state consulted. activeColor is treated as on, so
                        // the click sends ReadString(70821), the command the fourth caption sends
                        // elsewhere, and switches the button to inactiveColor with Popup. Any
                        // other colour counts as off, including one set outside this handler.
                        if ((this.ReloadButton.ForeColor == this.activeColor)) {
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                            this.ReloadButton.ForeColor = this.inactiveColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        }
                        else {
                            // Off to on: sends ReadString(70810), the command the first caption
                            // uses, and restores activeColor with Standard style. Example: two
                            // clicks that start from activeColor send ReadString(70821) and then
                            // ReadString(70810), and the button ends with its starting look.
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                            this.ReloadButton.ForeColor = this.activeColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                    }
                    else {
                        // The primary path of the second group uses the same four captions,
                        // commands, stored values and announcements as the first group.
                        if ((isSecondaryMode == false)) {
                            string buttonText = this.ReloadButton.Text;
                            if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                raAttenuator = EmbeddedStrings.ReadString(69734);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                                }
                            }
                            else {
                                if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                                    this.ReloadButton.ForeColor = this.activeColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    raAttenuator = EmbeddedStrings.ReadString(69743);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                                    }
                                }
                                else {
                                    if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                                        this.ReloadButton.ForeColor = this.activeColor;
                                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        raAttenuator = EmbeddedStrings.ReadString(69752);
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                        }
                                    }
                                    else {
                                        if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                                            this.ReloadButton.ForeColor = this.inactiveColor;
                                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                            raAttenuator = EmbeddedStrings.ReadString(69725);
                                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                                SpeechAnnouncer.CancelSpeech();
                                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // Secondary path of the second group: the same four captions map to a
                            // separate command set (ReadString 229417, 229428, 229439 and 229450)
                            // and update raSubAttenuator instead of raAttenuator. The button
                            // styling and announcement for each caption match the primary path.
                            string buttonText = this.ReloadButton.Text;
                            if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                                // Example: in the second group, with isSecondaryMode true and
                                // caption ReadString(128792), the click sends ReadString(229417),
                                // sets activeColor with Standard, stores ReadString(228135) in
                                // raSubAttenuator and, if enabled, speaks ReadString(128872).
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229417), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                // raSubAttenuator holds the secondary side's value, and no branch
                                // in this secondary path writes raAttenuator.
                                raSubAttenuator = EmbeddedStrings.ReadString(228135);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                                }
                            }
                            else {
                                if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229428), true);
                                    this.ReloadButton.ForeColor = this.activeColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    raSubAttenuator = EmbeddedStrings.ReadString(228144);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                                    }
                                }
                                else {
                                    if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229439), true);
                                        this.ReloadButton.ForeColor = this.activeColor;
                                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        raSubAttenuator = EmbeddedStrings.ReadString(211371);
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                        }
                                    }
                                    else {
                                        if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229450), true);
                                            this.ReloadButton.ForeColor = this.inactiveColor;
                                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                            // The fourth caption in this secondary path stores
                                            // ReadString(228126) and returns the button to
                                            // inactiveColor with Popup.
                                            raSubAttenuator = EmbeddedStrings.ReadString(228126);
                                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                                SpeechAnnouncer.CancelSpeech();
                                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Fallback group: any CurrentMode not matched above while isAltMode is false.
                    // Its primary path recognises five captions instead of four, with
                    // ReadString(128830) inserted after the first, and this shifts the commands.
                    // For example, caption ReadString(79080) sends ReadString(70843) here but
                    // ReadString(70832) in the other groups.
                    if ((isSecondaryMode == false)) {
                        string buttonText = this.ReloadButton.Text;
                        // The first caption sends the same command and stores the same value as in
                        // the other groups, but it announces ReadString(128839) instead of
                        // ReadString(128872). The inserted caption that follows takes over
                        // ReadString(128872).
                        if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70810), true);
                            this.ReloadButton.ForeColor = this.activeColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            raAttenuator = EmbeddedStrings.ReadString(69734);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
                            }
                        }
                        else {
                            // Inserted caption ReadString(128830): sends ReadString(70832) and
                            // stores ReadString(69743), the pair the second caption uses in the
                            // other groups.
                            if ((buttonText == EmbeddedStrings.ReadString(128830))) {
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70832), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                raAttenuator = EmbeddedStrings.ReadString(69743);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                                }
                            }
                            else {
                                // Caption ReadString(79080) keeps its announcement
                                // ReadString(128916), but here it sends ReadString(70843) and
                                // stores ReadString(69752).
                                if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70843), true);
                                    this.ReloadButton.ForeColor = this.activeColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    raAttenuator = EmbeddedStrings.ReadString(69752);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                                    }
                                }
                                else {
                                    // In the fallback primary path, caption ReadString(128905)
                                    // sends ReadString(229461) and stores ReadString(228153).
                                    // Neither id is used by any other branch of the method.
                                    if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229461), true);
                                        this.ReloadButton.ForeColor = this.activeColor;
                                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        raAttenuator = EmbeddedStrings.ReadString(228153);
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                        }
                                    }
                                    else {
                                        // The last caption works as in the other groups: it sends
                                        // ReadString(70821), stores ReadString(69725), applies
                                        // inactiveColor with Popup and announces
                                        // ReadString(128801).
                                        if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(70821), true);
                                            this.ReloadButton.ForeColor = this.inactiveColor;
                                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                            raAttenuator = EmbeddedStrings.ReadString(69725);
                                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                                SpeechAnnouncer.CancelSpeech();
                                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Secondary path of the fallback group: it has the same five-caption
                        // layout as the primary path above, but it sends secondary-set commands
                        // and writes raSubAttenuator.
                        string buttonText = this.ReloadButton.Text;
                        // The first caption here sends ReadString(229417) and stores
                        // ReadString(228135), as in the second group's secondary path, but it
                        // speaks the fallback announcement ReadString(128839).
                        if ((buttonText == EmbeddedStrings.ReadString(128792))) {
                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229417), true);
                            this.ReloadButton.ForeColor = this.activeColor;
                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            raSubAttenuator = EmbeddedStrings.ReadString(228135);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
                            }
                        }
                        else {
                            // ReadString(128830) sends ReadString(229428) and stores
                            // ReadString(228144), the pair the second caption uses in the second
                            // group's secondary path.
                            if ((buttonText == EmbeddedStrings.ReadString(128830))) {
                                string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229428), true);
                                this.ReloadButton.ForeColor = this.activeColor;
                                this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                raSubAttenuator = EmbeddedStrings.ReadString(228144);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                                }
                            }
                            else {
                                // Caption ReadString(79080) sends ReadString(229439) and stores
                                // ReadString(211371), the third caption's pair in the second
                                // group's secondary path.
                                if ((buttonText == EmbeddedStrings.ReadString(79080))) {
                                    string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229439), true);
                                    this.ReloadButton.ForeColor = this.activeColor;
                                    this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    raSubAttenuator = EmbeddedStrings.ReadString(211371);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                                    }
                                }
                                else {
                                    // Caption ReadString(128905) sends ReadString(229472) and
                                    // stores ReadString(228162). Both ids appear only in this
                                    // branch.
                                    if ((buttonText == EmbeddedStrings.ReadString(128905))) {
                                        string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229472), true);
                                        this.ReloadButton.ForeColor = this.activeColor;
                                        this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        raSubAttenuator = EmbeddedStrings.ReadString(228162);
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                                        }
                                    }
                                    else {
                                        // The last caption sends ReadString(229450), as in the
                                        // second group's secondary path. It stores
                                        // ReadString(69725) into raSubAttenuator, the same id the
                                        // primary paths store for this caption.
                                        if ((buttonText == EmbeddedStrings.ReadString(128951))) {
                                            string reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(229450), true);
                                            this.ReloadButton.ForeColor = this.inactiveColor;
                                            this.ReloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                            raSubAttenuator = EmbeddedStrings.ReadString(69725);
                                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                                SpeechAnnouncer.CancelSpeech();
                                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
