/*
 * Handles clicks on statusButton2 by sending one command over radioLink, chosen from CurrentMode,
 * isSecondaryMode and the button's current Text or ForeColor. After the command is sent, the
 * handler stores the new setting in PreAmp, or in paSubPreAmp when isSecondaryMode is true, and
 * updates the button so the next click takes the next step. In some modes the button text is the
 * state and moves around a fixed cycle. In others the text is only read, and the foreground color
 * with the flat style holds an on/off state. When the SpeechEnable setting is on, most steps call
 * CancelSpeech and then Speak with a matching announcement.
 */
namespace RadioControl {
    using ElmeLix;
    using System;
    using System.Speech.Synthesis;
    using System.Windows.Forms;
    
    
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore {
        
        /// <summary>
        /// The handler decides in three levels. CurrentMode picks a group of branches.
        /// isSecondaryMode picks which field is written and, in some groups, which set of commands
        /// is sent. The button's Text or ForeColor then picks the step. All tests use C# string
        /// equality, which is ordinal, against EmbeddedStrings entries, so a mode or label matching
        /// none of them goes to a group's final else or does nothing. In each branch the command is
        /// sent before any field, label or color changes. If SendCommand throws, the rest of that
        /// branch does not run, and the next click repeats the same step. sender and e are unused.
        /// </summary>
        private void PreAmpButtonClick(object sender, System.EventArgs e) {
            // In the first mode group, three modes share one logic, and the button text is the
            // state in a three-label cycle. Entry 69857 becomes 69864, 69864 becomes 69873, and
            // anything else, including 69873, becomes 69857. Because the last step is a plain
            // else, an unexpected label is pulled back into the cycle on the next click instead of
            // leaving the button stuck.
            if (((CurrentMode == EmbeddedStrings.ReadString(42139)) 
                        || (CurrentMode 
                        == EmbeddedStrings.ReadString(42068)) 
                        || (CurrentMode 
                        == EmbeddedStrings.ReadString(54332)))) {
                // On the primary side the value goes into PreAmp. The secondary side sends the
                // same three commands but writes paSubPreAmp, so the two fields are tracked
                // separately while sharing one button label.
                if ((isSecondaryMode == false)) {
                    // From label 69857 this step sends command 70777, stores value 69839 and
                    // relabels to 69864, so the next click takes the middle step.
                    if ((statusButton2.Text == EmbeddedStrings.ReadString(69857))) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        PreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton2.Text = EmbeddedStrings.ReadString(69864);
                        // The spoken entry matches the step: 129022 for the first step, 129057 for
                        // the middle step and 128997 for the wrap-around. Later groups reuse these
                        // three for the same commands.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else {
                        // The middle step takes label 69864 to 69873 with command 70788 and value
                        // 69848.
                        if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                            PreAmp = EmbeddedStrings.ReadString(69848);
                            statusButton2.Text = EmbeddedStrings.ReadString(69873);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                            }
                        }
                        else {
                            // This catch-all handles any other label, normally 69873, and wraps it
                            // to 69857 with command 70799 and value 69830. A label that was
                            // changed outside this cycle gets back in sync here.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                            PreAmp = EmbeddedStrings.ReadString(69830);
                            statusButton2.Text = EmbeddedStrings.ReadString(69857);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                            }
                        }
                    }
                }
                else {
                    // The secondary side mirrors the primary cycle step for step and only the
                    // destination field differs. PreAmp therefore keeps its last primary value
                    // while paSubPreAmp changes.
                    if ((statusButton2.Text == EmbeddedStrings.ReadString(69857))) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton2.Text = EmbeddedStrings.ReadString(69864);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else {
                        if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                            paSubPreAmp = EmbeddedStrings.ReadString(69848);
                            statusButton2.Text = EmbeddedStrings.ReadString(69873);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                            }
                        }
                        else {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                            paSubPreAmp = EmbeddedStrings.ReadString(69830);
                            statusButton2.Text = EmbeddedStrings.ReadString(69857);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                            }
                        }
                    }
                }
            }
            else {
                // Mode 42041 uses its own labels. On the primary side the cycle has four steps:
                // 228516 to 228525, 228525 to 69864, 69864 to 69873, and anything else back to
                // 228516. The secondary side has three steps, 228516 to 69864 to 69873 and back to
                // 228516, with its own commands and values.
                if ((CurrentMode == EmbeddedStrings.ReadString(42041))) {
                    if ((isSecondaryMode == false)) {
                        // This first step exists only in this mode: command 229293, value 228498,
                        // relabel to 228525 and announcement 229304.
                        if ((statusButton2.Text == EmbeddedStrings.ReadString(228516))) {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(229293), true);
                            PreAmp = EmbeddedStrings.ReadString(228498);
                            statusButton2.Text = EmbeddedStrings.ReadString(228525);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229304));
                            }
                        }
                        else {
                            // From 228525 the cycle joins the steps shared with the first group,
                            // with command 70777 and value 69839, and continues from 69864 as
                            // there.
                            if ((statusButton2.Text == EmbeddedStrings.ReadString(228525))) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                                PreAmp = EmbeddedStrings.ReadString(69839);
                                statusButton2.Text = EmbeddedStrings.ReadString(69864);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                                }
                            }
                            else {
                                if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                                    PreAmp = EmbeddedStrings.ReadString(69848);
                                    statusButton2.Text = EmbeddedStrings.ReadString(69873);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                                    }
                                }
                                else {
                                    // The wrap-around sends the same command 70799 and value 69830
                                    // as the first group. It relabels to 228516 instead of 69857
                                    // and speaks 229333, which keeps this mode in its four-label
                                    // cycle.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                                    PreAmp = EmbeddedStrings.ReadString(69830);
                                    statusButton2.Text = EmbeddedStrings.ReadString(228516);
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229333));
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // The secondary side never uses 228525 and goes from 228516 straight to
                        // 69864 with command 229362 and value 228464. If the primary side left the
                        // label at 228525 and isSecondaryMode is now true, neither test matches
                        // and the else below resets the label to 228516.
                        if ((statusButton2.Text == EmbeddedStrings.ReadString(228516))) {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                            paSubPreAmp = EmbeddedStrings.ReadString(228464);
                            statusButton2.Text = EmbeddedStrings.ReadString(69864);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                            }
                        }
                        else {
                            if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                                // Commands 229373 and 229384, with values 211362 and 228455, stand
                                // in for the primary 70788 and 70799 steps on the secondary side.
                                // The same secondary command and value pairs reappear in the
                                // groups below.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(229373), true);
                                paSubPreAmp = EmbeddedStrings.ReadString(211362);
                                statusButton2.Text = EmbeddedStrings.ReadString(69873);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                                }
                            }
                            else {
                                // The secondary wrap-around also relabels to 228516, so both sides
                                // of this mode end their cycle on the same label.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                                paSubPreAmp = EmbeddedStrings.ReadString(228455);
                                statusButton2.Text = EmbeddedStrings.ReadString(228516);
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229333));
                                }
                            }
                        }
                    }
                }
                else {
                    // Modes 148301 and 148328 read the label but never write it, so the text must
                    // already be 69857, 69864 or 69873. Clicking again with the same text resends
                    // the same command. Each step marks the button active instead of relabeling
                    // it. A label outside those three matches no branch, and the click then sends
                    // nothing.
                    if (((CurrentMode == EmbeddedStrings.ReadString(148301)) 
                                || (CurrentMode 
                                == EmbeddedStrings.ReadString(148328)))) {
                        // isSecondaryMode chooses both the command set and the field here. The
                        // primary side uses the commands of the first group, and the secondary
                        // side uses the secondary commands of mode 42041.
                        if ((isSecondaryMode == false)) {
                            if ((statusButton2.Text == EmbeddedStrings.ReadString(69857))) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                                PreAmp = EmbeddedStrings.ReadString(69839);
                                // Setting activeColor with Standard style undoes the inactive
                                // look, inactiveColor with Popup style, that the toggle branches
                                // further down apply.
                                statusButton2.ForeColor = activeColor;
                                statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                                }
                            }
                            else {
                                if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                                    PreAmp = EmbeddedStrings.ReadString(69848);
                                    statusButton2.ForeColor = activeColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                                    }
                                }
                                else {
                                    // Unlike the first two groups, the last step is an explicit
                                    // test and not a catch-all, so an unknown label leaves the
                                    // radio, the fields and the button unchanged.
                                    if ((statusButton2.Text == EmbeddedStrings.ReadString(69873))) {
                                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                                        PreAmp = EmbeddedStrings.ReadString(69830);
                                        statusButton2.ForeColor = activeColor;
                                        statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // For label 69857 the secondary side sends 229362 and stores 228464.
                            // This is the same pair as the 228516 step of mode 42041, so
                            // paSubPreAmp gets identical values for the matching step in both
                            // groups.
                            if ((statusButton2.Text == EmbeddedStrings.ReadString(69857))) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                                paSubPreAmp = EmbeddedStrings.ReadString(228464);
                                statusButton2.ForeColor = activeColor;
                                statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                                }
                            }
                            else {
                                if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(229373), true);
                                    paSubPreAmp = EmbeddedStrings.ReadString(211362);
                                    statusButton2.ForeColor = activeColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                                    }
                                }
                                else {
                                    // As on the primary side, the secondary side only acts on
                                    // 69873 by explicit test, and other labels are ignored.
                                    if ((statusButton2.Text == EmbeddedStrings.ReadString(69873))) {
                                        radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                                        paSubPreAmp = EmbeddedStrings.ReadString(228455);
                                        statusButton2.ForeColor = activeColor;
                                        statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Mode 148357 ignores isSecondaryMode and writes PreAmp with the primary
                        // commands for the three shared labels. Two more labels, 17703 and 228491,
                        // act as on/off toggles instead of cycle steps.
                        if ((CurrentMode == EmbeddedStrings.ReadString(148357))) {
                            if ((statusButton2.Text == EmbeddedStrings.ReadString(69857))) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                                PreAmp = EmbeddedStrings.ReadString(69839);
                                statusButton2.ForeColor = activeColor;
                                statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                                }
                            }
                            else {
                                // The label is read and not changed, so a repeated click on 69864
                                // sends 70788 again and stores 69848 again.
                                if ((statusButton2.Text == EmbeddedStrings.ReadString(69864))) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                                    PreAmp = EmbeddedStrings.ReadString(69848);
                                    statusButton2.ForeColor = activeColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                                    }
                                }
                                else {
                                    if ((statusButton2.Text == EmbeddedStrings.ReadString(69873))) {
                                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                                        PreAmp = EmbeddedStrings.ReadString(69830);
                                        statusButton2.ForeColor = activeColor;
                                        statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                        if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                            SpeechAnnouncer.CancelSpeech();
                                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                                        }
                                    }
                                    else {
                                        // For label 17703 the foreground color is the state. If it
                                        // is activeColor, the handler sends 229384 and shows the
                                        // inactive look with Popup style. Any other color sends
                                        // 229362 and shows the active look. This toggle updates no
                                        // field and speaks nothing.
                                        if ((statusButton2.Text == EmbeddedStrings.ReadString(17703))) {
                                            if ((statusButton2.ForeColor == activeColor)) {
                                                radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                                                statusButton2.ForeColor = inactiveColor;
                                                statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                            }
                                            else {
                                                radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                                                statusButton2.ForeColor = activeColor;
                                                statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                            }
                                        }
                                        else {
                                            // Label 228491 uses the same toggle pattern with its
                                            // own command pair: 229395 when active, 229406
                                            // otherwise. A label matching none of the tests ends
                                            // the click without a command.
                                            if ((statusButton2.Text == EmbeddedStrings.ReadString(228491))) {
                                                if ((statusButton2.ForeColor == activeColor)) {
                                                    radioLink.SendCommand(EmbeddedStrings.ReadString(229395), true);
                                                    statusButton2.ForeColor = inactiveColor;
                                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                                }
                                                else {
                                                    radioLink.SendCommand(EmbeddedStrings.ReadString(229406), true);
                                                    statusButton2.ForeColor = activeColor;
                                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // In every other mode the label is ignored, and the button color alone
                            // is a two-state toggle. The test here is against inactiveColor, so a
                            // color equal to neither constant goes to the else and becomes
                            // inactive. In the 148357 toggles the test is against activeColor, so
                            // there an unknown color becomes active.
                            if ((isSecondaryMode == false)) {
                                // From the inactive state the handler sends command 70799, sets
                                // PreAmp to 69830 and shows the active look. These are the same
                                // command and value as the wrap-around step of the cycles above.
                                if ((statusButton2.ForeColor == inactiveColor)) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                                    PreAmp = EmbeddedStrings.ReadString(69830);
                                    statusButton2.ForeColor = activeColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                                    }
                                }
                                else {
                                    // From the active state, or any color that is not
                                    // inactiveColor, the handler sends 70777, sets PreAmp to 69839
                                    // and shows the inactive look.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                                    PreAmp = EmbeddedStrings.ReadString(69839);
                                    statusButton2.ForeColor = inactiveColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                                    }
                                }
                            }
                            else {
                                // The secondary toggle uses 229384 with paSubPreAmp 228455 to
                                // become active, and 229362 with 228464 to become inactive. These
                                // are the same command and value pairs used by the secondary steps
                                // of mode 42041.
                                if ((statusButton2.ForeColor == inactiveColor)) {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                                    paSubPreAmp = EmbeddedStrings.ReadString(228455);
                                    statusButton2.ForeColor = activeColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                                    }
                                }
                                else {
                                    // The spoken text follows the command and not the color. This
                                    // branch speaks 129022, the entry paired with 229362 in the
                                    // secondary steps above.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                                    paSubPreAmp = EmbeddedStrings.ReadString(228464);
                                    statusButton2.ForeColor = inactiveColor;
                                    statusButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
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
