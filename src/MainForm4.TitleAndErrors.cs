/*
 * Builds the window title from the current mode, keyer speed, output power and UTC time, and shows
 * a status label or an error message. Each method re-invokes itself on the UI thread when it is
 * called from another thread. UpdateTitle reads the reply strings ksKeyerSpeed and
 * pcRequestPowerOut at fixed character positions. For modes it does not handle directly, it asks
 * GetPowerBand for the power figure.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IRecordStore {
        #region Constants
        #endregion



        /// <summary>
        /// Control.Invoke blocks until the UI thread runs the re-entered call, so the label is
        /// changed only on the thread that owns it. Any status other than the one matched string
        /// hides the label.
        /// </summary>
        private void SetStatusVisible(string status) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<string>(SetStatusVisible), new object[] { status });
            } else {
                if (status == EmbeddedStrings.ReadString(52309)) {
                    statusLabel3.Visible = true;
                } else {
                    statusLabel3.Visible = false;
                }
            }
        }

        private void ShowErrorAndReset(string message) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<string>(ShowErrorAndReset), new object[] { message });
            } else {
                // MessageBox.Show is modal, so the reset click below runs only after the user
                // closes the box.
                System.Windows.Forms.DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(67864));
                resetMenuItem2.PerformClick();
            }
        }

        private void UpdateTitle(string value) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<string>(UpdateTitle), new object[] { value });
            } else {
                // Every Substring and Convert below can throw on a short or non-numeric value; the
                // empty catch swallows it and leaves the previous title in place.
                try {
                    string text;
                    // The mode text is sliced from index 5, taking 6, 4 or 8 characters depending
                    // on the mode, so CurrentMode must be at least 11, 9 or 13 characters long.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332)) {
                        text = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 6);
                    } else if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                        text = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 4);
                    } else {
                        text = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 8);
                    }

                    // For a reply such as "KS025;", characters 2 to 4 give "025", which Convert
                    // turns into 25, dropping the leading zero.
                    int num = Convert.ToInt32(ksKeyerSpeed.Substring(2, 3)); // Read only the numbers from CWSpeed command
                    text = text + EmbeddedStrings.ReadString(68376) + Convert.ToString(num);
                    int value2;
                    double num2;
                    string s;

                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068)) {
                        value2 = Convert.ToInt32(pcRequestPowerOut.Substring(2, 3)); // Read only the numbers from CAT_PowerOut command
                        text = text + EmbeddedStrings.ReadString(68387) + Convert.ToString(value2) + EmbeddedStrings.ReadString(68398);
                    } else if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                        // This mode reads from index 3 instead of 2 and parses as double, so the
                        // first of the three digits used elsewhere is skipped.
                        num2 = Convert.ToDouble(pcRequestPowerOut.Substring(3, 3)); // Read only the numbers from CAT_PowerOut command
                        text = text + EmbeddedStrings.ReadString(68387) + Convert.ToString(num2) + EmbeddedStrings.ReadString(68398);
                    } else {
                        // The result of GetPowerBand goes through Convert.ToInt32, so every string
                        // it returns must be integer text or the catch above fires.
                        s = GetPowerBand();
                        text = text + EmbeddedStrings.ReadString(68387) + Convert.ToString(Convert.ToInt32(s)) + EmbeddedStrings.ReadString(68398);
                    }

                    // The invariant culture keeps the time format independent of the user's
                    // regional settings.
                    string text2 = EmbeddedStrings.ReadString(17588) + DateTime.UtcNow.ToString(EmbeddedStrings.ReadString(68401), CultureInfo.InvariantCulture) + EmbeddedStrings.ReadString(68416); // UTC Time
                    text = text + text2; // Add time to title
                    this.Text = text;
                } catch (Exception) { }
            }
        }

        private string GetPowerBand() {
            // num is parsed before the isConnected test, so a non-numeric reply throws even when
            // connected. The exception propagates to the catch in UpdateTitle.
            int num = Convert.ToInt32(pcRequestPowerOut.Substring(2, 3)); // Read only the numbers from CAT_PowerOut command

            if (isConnected) {
                // When connected, the raw three characters are returned with any leading zeros;
                // UpdateTitle's Convert.ToInt32 strips them.
                return pcRequestPowerOut.Substring(2, 3);
            } else {
                // When not connected, the reading is bucketed. Below 30, negatives included, is
                // one bucket. Most ranges above that are 10 wide, with narrower ones bounded by
                // LargeStep, 105 and 110 and by 170, 175 and 180. The ranges 70 to 89 and 210 to
                // 229 each share one string.
                if (num < 30) {
                    return EmbeddedStrings.ReadString(17646);
                } else if (num >= 30 && num < 120) {
                    if (num >= 30 && num < 40) {
                        return EmbeddedStrings.ReadString(17641);
                    } else if (num >= 40 && num < 50) {
                        return EmbeddedStrings.ReadString(17636);
                    } else if (num >= 50 && num < 60) {
                        return EmbeddedStrings.ReadString(17626);
                    } else if (num >= 60 && num < 70) {
                        return EmbeddedStrings.ReadString(23845);
                    } else if (num >= 70 && num < 80) {
                        return EmbeddedStrings.ReadString(17621);
                    } else if (num >= 80 && num < 90) {
                        return EmbeddedStrings.ReadString(17621);
                    } else if (num >= 90 && num < LargeStep) {
                        return EmbeddedStrings.ReadString(17616);
                    } else if (num >= LargeStep && num < 105) {
                        return EmbeddedStrings.ReadString(23960);
                    } else if (num >= 105 && num < 110) {
                        return EmbeddedStrings.ReadString(17611);
                    } else if (num >= 110 && num < 120) {
                        return EmbeddedStrings.ReadString(24055);
                    }
                } else {
                    if (num >= 120 && num < 130) {
                        return EmbeddedStrings.ReadString(17606);
                    } else if (num >= 130 && num < 140) {
                        return EmbeddedStrings.ReadString(24150);
                    } else if (num >= 140 && num < 150) {
                        return EmbeddedStrings.ReadString(24200);
                    } else if (num >= 150 && num < 160) {
                        return EmbeddedStrings.ReadString(61811);
                    } else if (num >= 160 && num < 170) {
                        return EmbeddedStrings.ReadString(24698);
                    } else if (num >= 170 && num < 175) {
                        return EmbeddedStrings.ReadString(63495);
                    } else if (num >= 175 && num < 180) {
                        return EmbeddedStrings.ReadString(26291);
                    } else if (num >= 180 && num < 190) {
                        return EmbeddedStrings.ReadString(17599);
                    } else if (num >= 190 && num < 200) {
                        return EmbeddedStrings.ReadString(24624);
                    } else if (num >= 200 && num < 210) {
                        return EmbeddedStrings.ReadString(24712);
                    } else if (num >= 210 && num < 220) {
                        return EmbeddedStrings.ReadString(68425);
                    } else if (num >= 220 && num < 230) {
                        return EmbeddedStrings.ReadString(68425);
                    }
                    // Readings of 230 or more land here.
                    return EmbeddedStrings.ReadString(24631);
                }
                // Reached only when a reading from 30 to 119 matches none of the inner ranges,
                // which depends on the value of LargeStep.
                return EmbeddedStrings.ReadString(24631);
            }
        }
    }
}
