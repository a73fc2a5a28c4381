/*
 * Maps F1–F10 presses on the terminal form to clicks on its ten function buttons, and maps
 * Alt+F1–Alt+F8 to stored macro strings that are handed to Config.SetFormat. It also sets the
 * tooltips for those same ten buttons from buttonTips. It checks the text of CityBox and NameBox
 * before a call, using one rule set that depends on callPrefix and the same message box on any
 * failure. Two click handlers send fixed filter strings to Config.ApplyFilter and use a button's
 * ForeColor as the on/off state, so highlightColor and menuBackColor double as state markers.
 * Dispose releases the designer's components before the base form.
 */
namespace RadioControl
{
    using System.Windows.Forms;
    using System;
    using System.Threading;
    using ElmeLix.Properties;

    public partial class TerminalForm : Form
    {
        /// <summary>
        /// Each plain F-key press (no Alt) is forwarded to its button through PerformClick, which
        /// runs that button's Click handler; F3 goes to clearLogButton and F5 to downButton. An
        /// exception from a handler is swallowed and the method returns. Each test names one key
        /// code and the plain and Alt branches exclude each other by the Alt flag, so at most one
        /// branch runs per press.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && !e.Alt)
            {
                try
                {
                    f1Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F2 && !e.Alt)
            {
                try
                {
                    f2Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F3 && !e.Alt)
            {
                try
                {
                    clearLogButton.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F4 && !e.Alt)
            {
                try
                {
                    f4Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F5 && !e.Alt)
            {
                try
                {
                    downButton.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F6 && !e.Alt)
            {
                try
                {
                    f6Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F7 && !e.Alt)
            {
                try
                {
                    f7Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F8 && !e.Alt)
            {
                try
                {
                    f8Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F9 && !e.Alt)
            {
                try
                {
                    f9Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F10 && !e.Alt)
            {
                try
                {
                    f10Button.PerformClick();
                }
                catch (Exception)
                {
                    return;
                }
            }

            // Alt+F1 to Alt+F8 read the macro from the matching setting and pass it whole to
            // Config.SetFormat only when it is non-empty and its last character equals the string
            // read for key 18086. A macro whose final character differs is ignored. A null setting
            // throws on Length and is silently caught. Alt+F9 and Alt+F10 match no branch and do
            // nothing.
            if (e.KeyCode == Keys.F1 && e.Alt)
            {
                try
                {
                    string av = Settings.Default.F1Macro;
                    // Length > 0 is tested first, so Substring is never called with a start index
                    // of -1 on an empty macro.
                    if (av.Length > 0 && av.Substring(av.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(av);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F2 && e.Alt)
            {
                try
                {
                    string ba = Settings.Default.F2Macro;
                    if (ba.Length > 0 && ba.Substring(ba.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(ba);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F3 && e.Alt)
            {
                try
                {
                    string bf = Settings.Default.F3Macro;
                    if (bf.Length > 0 && bf.Substring(bf.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(bf);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F4 && e.Alt)
            {
                try
                {
                    string bk = Settings.Default.F4Macro;
                    if (bk.Length > 0 && bk.Substring(bk.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(bk);
                        }

                    // Only this Alt branch marks the key as handled, on success and on failure
                    // alike; the other Alt branches leave Handled unchanged.
                    e.Handled = true;
                }
                catch (Exception)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.F5 && e.Alt)
            {
                try
                {
                    string bp = Settings.Default.F5Macro;
                    if (bp.Length > 0 && bp.Substring(bp.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(bp);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F6 && e.Alt)
            {
                try
                {
                    string bu = Settings.Default.F6Macro;
                    if (bu.Length > 0 && bu.Substring(bu.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(bu);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F7 && e.Alt)
            {
                try
                {
                    string bz = Settings.Default.F7Macro;
                    if (bz.Length > 0 && bz.Substring(bz.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(bz);
                        }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F8 && e.Alt)
            {
                try
                {
                    string ce = Settings.Default.F8Macro;
                    if (ce.Length > 0 && ce.Substring(ce.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            Config.SetFormat(ce);
                        }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Row i of buttonTips, column 1, gives the tip for the button that F(i+1) clicks in
        /// HandleKeyDown. The array needs at least ten rows and two columns, or this throws
        /// IndexOutOfRangeException partway and leaves the earlier tips set.
        /// </summary>
        private void ApplyButtonTips()
        {
            toolTip.SetToolTip(f1Button, buttonTips[0, 1]);
            toolTip.SetToolTip(f2Button, buttonTips[1, 1]);
            toolTip.SetToolTip(clearLogButton, buttonTips[2, 1]);
            toolTip.SetToolTip(f4Button, buttonTips[3, 1]);
            toolTip.SetToolTip(downButton, buttonTips[4, 1]);
            toolTip.SetToolTip(f6Button, buttonTips[5, 1]);
            toolTip.SetToolTip(f7Button, buttonTips[6, 1]);
            toolTip.SetToolTip(f8Button, buttonTips[7, 1]);
            toolTip.SetToolTip(f9Button, buttonTips[8, 1]);
            toolTip.SetToolTip(f10Button, buttonTips[9, 1]);
        }

        /// <summary>
        /// Returns true only when CityBox holds a value of the required length whose first
        /// character is one of five accepted strings. When callPrefix equals the string for key
        /// 17680 the length must be exactly 3; otherwise any length of 2 or more passes. For
        /// example, a 4-character entry fails in the first case but passes the length test in the
        /// second. Every failure shows the same message and returns false, so callers need only
        /// stop on false.
        /// </summary>
        private bool ValidateFirstCall()
        {
            if (callPrefix == EmbeddedStrings.ReadString(17680))
            {
                if (CityBox.TextLength != 3)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                    return false;
                }
                else
                {
                    // TextLength is exactly 3 here, so Substring(0, 1) cannot throw; it yields a
                    // one-character string compared by value against each accepted string.
                    string ac = CityBox.Text.Substring(0, 1);
                    if (ac == EmbeddedStrings.ReadString(17677) || ac == EmbeddedStrings.ReadString(17654) || ac == EmbeddedStrings.ReadString(17680) || ac == EmbeddedStrings.ReadString(23810) || ac == EmbeddedStrings.ReadString(23813))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                        return false;
                    }
                }
            }
            else
            {
                // With fewer than 2 characters the first-character test is never reached.
                if (CityBox.TextLength < 2)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                    return false;
                }
                else
                {
                    // TextLength is at least 2 here, so taking the first character is always in
                    // range.
                    string af = CityBox.Text.Substring(0, 1);
                    if (af == EmbeddedStrings.ReadString(17677) || af == EmbeddedStrings.ReadString(17654) || af == EmbeddedStrings.ReadString(17680) || af == EmbeddedStrings.ReadString(23810) || af == EmbeddedStrings.ReadString(23813))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as ValidateFirstCall to NameBox, including the exact-3 length
        /// when callPrefix matches. Any change to the accepted first characters or lengths has to
        /// be made in both methods to keep them in step.
        /// </summary>
        private bool ValidateSecondCall()
        {
            if (callPrefix == EmbeddedStrings.ReadString(17680))
            {
                if (NameBox.TextLength != 3)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                    return false;
                }
                else
                {
                    string ac = NameBox.Text.Substring(0, 1);
                    if (ac == EmbeddedStrings.ReadString(17677) || ac == EmbeddedStrings.ReadString(17654) || ac == EmbeddedStrings.ReadString(17680) || ac == EmbeddedStrings.ReadString(23810) || ac == EmbeddedStrings.ReadString(23813))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                        return false;
                    }
                }
            }
            else
            {
                if (NameBox.TextLength < 2)
                {
                    MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                    return false;
                }
                else
                {
                    string af = NameBox.Text.Substring(0, 1);
                    if (af == EmbeddedStrings.ReadString(17677) || af == EmbeddedStrings.ReadString(17654) || af == EmbeddedStrings.ReadString(17680) || af == EmbeddedStrings.ReadString(23810) || af == EmbeddedStrings.ReadString(23813))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStrings.ReadString(125025), EmbeddedStrings.ReadString(125351));
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// clearButton's ForeColor is the toggle state, and highlightColor means on. When on, a
        /// click sends the string for key 71986 and switches to off (menuBackColor, Popup style).
        /// Any other colour sends the string for key 72002 and switches to on (highlightColor,
        /// Standard style). So if another part of the form sets ForeColor to some third colour, the
        /// next click takes the on path.
        /// </summary>
        private void OnToggleClick(object sender, EventArgs e)
        {
            if (clearButton.ForeColor == highlightColor)
            {
                Config.ApplyFilter(EmbeddedStrings.ReadString(71986));
                clearButton.ForeColor = menuBackColor;
                clearButton.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                Config.ApplyFilter(EmbeddedStrings.ReadString(72002));
                clearButton.ForeColor = highlightColor;
                clearButton.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Unlike OnToggleClick this keeps no state. Each call highlights cancelButton, sends the
        /// string for key 71979 to Config.ApplyFilter, then restores menuBackColor and Popup style.
        /// </summary>
        private void FlashHighlight(object sender, EventArgs e)
        {
            cancelButton.ForeColor = highlightColor;
            Config.ApplyFilter(EmbeddedStrings.ReadString(71979));
            // Thread.Sleep blocks the calling thread for 200 ms. Run from a Click handler that is
            // the UI thread, so the form processes no messages during the pause.
            Thread.Sleep(200);
            cancelButton.ForeColor = menuBackColor;
            cancelButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        ///Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true), not on the
            // finalizer path, and is skipped when it is null.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base call runs in every case, so the form's own resources are released even when
            // components is null.
            base.Dispose(disposing);
        }
    }
}
