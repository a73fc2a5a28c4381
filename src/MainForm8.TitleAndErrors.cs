/*
 * The form keeps its UI updates on the UI thread: it toggles a status label, shows an error box
 * and then triggers a reconnect, and builds the window title from the current mode, keyer speed,
 * output power and UTC time. Each of the three UI methods calls itself again through Invoke when
 * it is called from another thread, so callers on any thread can use them directly. UpdateTitle
 * reads the shared fields CurrentMode, ksKeyerSpeed and pcRequestPowerOut, and passes power to
 * GetPowerBand when the mode matches neither power-specific case.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;
namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        private void SetStatusVisible(string status)
        {
            // Invoke is synchronous: it runs this same method on the UI thread and waits for it to
            // finish, so the else branch only ever runs on the UI thread.
            if (InvokeRequired) { Invoke((Action<string>)this.SetStatusVisible, new object[] { status }); }
            else
            if (EmbeddedStrings.ReadString(52309) == status)
            {
                // The label shows only when status equals the stored string exactly; any other
                // value, including null, hides it.
                _statusLabel.Visible = true;
            }
            else
            {
                _statusLabel.Visible = false;
            }
        }

        private void ShowErrorAndReconnect(string message)
        {
            if (InvokeRequired) { Invoke((Action<string>)this.ShowErrorAndReconnect, new object[] { message }); }
            else
            {
                // The box shows a fixed embedded string, not the message argument; because it is
                // modal, PerformClick runs the reconnect item's Click handlers only after the user
                // closes it.
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(263229));
                _reconnectMenuItem.PerformClick();
            }
        }




        private void UpdateTitle(string message)
        {
            if (InvokeRequired) { Invoke((Action<string>)this.UpdateTitle, new object[] { message }); }

            else
            {
                try
                {
                
                    string title;
                    // The title starts with a fixed prefix plus a slice of CurrentMode from index
                    // 5, taking 6, 4 or 8 characters depending on the mode. Substring throws if
                    // CurrentMode is too short; the catch below absorbs it and the old title
                    // stays.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        title = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 6);
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        title = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 4);
                    }
                    else
                        title = EmbeddedStrings.ReadString(227487) + CurrentMode.Substring(5, 8);

                    // Characters 2–4 are parsed as an integer; for example, "025" in those
                    // positions gives 25.
                    int keyerSpeed = System.Convert.ToInt32(ksKeyerSpeed.Substring(2, 3));
                    title = title + EmbeddedStrings.ReadString(68376) + System.Convert.ToString(keyerSpeed);
                   
                    // For these two modes, power is the integer in characters 2–4. For the next
                    // mode it is read from characters 3–5 as a double with invariant culture, so
                    // '.' is the decimal separator under any locale.
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                    {
                        int power = System.Convert.ToInt32(pcRequestPowerOut.Substring(2, 3));
                        title = title + EmbeddedStrings.ReadString(68387) + System.Convert.ToString(power) + EmbeddedStrings.ReadString(68398);
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        double powerValue = double.Parse(pcRequestPowerOut.Substring(3, 3), NumberStyles.Float, CultureInfo.InvariantCulture);
                        title = title + EmbeddedStrings.ReadString(68387) + System.Convert.ToString(powerValue) + EmbeddedStrings.ReadString(68398);
                    }
                    else
                    {
                        // The band string is converted back to an int, so it must be numeric, or a
                        // FormatException is raised and caught below.
                        string band = GetPowerBand();
                        title = title + EmbeddedStrings.ReadString(68387) + System.Convert.ToString(System.Convert.ToInt32(band)) + EmbeddedStrings.ReadString(68398);
                    }
                    title = title + EmbeddedStrings.ReadString(17588) + DateTime.UtcNow.ToString(EmbeddedStrings.ReadString(68401), CultureInfo.InvariantCulture) + EmbeddedStrings.ReadString(68416);
                    // Text is assigned only after the whole title is built, so any earlier parse
                    // or Substring failure leaves the previous title unchanged.
                    this.Text = title;
                }

                catch (Exception ex)
                {

                }
            }
        }


        /// <summary>
        /// Characters 2–4 are parsed before isAltMode is checked, so a non-numeric value throws
        /// even in alt mode.
        /// </summary>
        private string GetPowerBand()
        {
            int pow = System.Convert.ToInt32(pcRequestPowerOut.Substring(2, 3));

            // In alt mode, the raw three characters are returned unchanged. Otherwise pow is
            // mapped through ranges, mostly ten wide, and some neighbouring ranges return the same
            // string, such as 70–89 and 210–229.
            if (isAltMode == true)
                return (pcRequestPowerOut.Substring(2, 3));// Raw PM
            else if (pow < 30)
                return (EmbeddedStrings.ReadString(17646));
            else if (pow >= 30 && pow < 120)
            {
                // The split between the two strings around 90–105 falls at the value of the
                // DelayMilliseconds field. Moving that value changes which string a reading such
                // as 100 gets.
                if (pow >= 30 && pow < 40)
                    return (EmbeddedStrings.ReadString(17641));
                else if (pow >= 40 && pow < 50)
                    return (EmbeddedStrings.ReadString(17636));
                else if (pow >= 50 && pow < 60)
                    return (EmbeddedStrings.ReadString(17626));
                else if (pow >= 60 && pow < 70)
                    return (EmbeddedStrings.ReadString(23845));
                else if (pow >= 70 && pow < 80)
                    return (EmbeddedStrings.ReadString(17621));
                else if (pow >= 80 && pow < 90)
                    return (EmbeddedStrings.ReadString(17621));
                else if (pow >= 90 && pow < DelayMilliseconds)
                    return (EmbeddedStrings.ReadString(17616));
                else if (pow >= DelayMilliseconds && pow < 105)
                    return (EmbeddedStrings.ReadString(23960));
                else if (pow >= 105 && pow < 110)
                    return (EmbeddedStrings.ReadString(17611));
                else if (pow >= 110 && pow < 120)
                    return (EmbeddedStrings.ReadString(24055));

            }
            else if (pow >= 120 && pow < 130)
                return (EmbeddedStrings.ReadString(17606));
            else if (pow >= 130 && pow < 140)
                return (EmbeddedStrings.ReadString(24150));
            else if (pow >= 140 && pow < 150)
                return (EmbeddedStrings.ReadString(24200));
            else if (pow >= 150 && pow < 160)
                return (EmbeddedStrings.ReadString(61811));
            else if (pow >= 160 && pow < 170)
                return (EmbeddedStrings.ReadString(24698));
            else if (pow >= 170 && pow < 175)
                return (EmbeddedStrings.ReadString(63495));
            else if (pow >= 175 && pow < 180)
                return (EmbeddedStrings.ReadString(26291));
            else if (pow >= 180 && pow < 190)
                return (EmbeddedStrings.ReadString(17599));
            else if (pow >= 190 && pow < 200)
                return (EmbeddedStrings.ReadString(24624));
            else if (pow >= 200 && pow < 210)
                return (EmbeddedStrings.ReadString(24712));
            else if (pow >= 210 && pow < 220)
                return (EmbeddedStrings.ReadString(68425));
            else if (pow >= 220 && pow < 230)
                return (EmbeddedStrings.ReadString(68425));
            else if (pow >= 230 && pow < 40)
                return (EmbeddedStrings.ReadString(24631));
            else
                return (EmbeddedStrings.ReadString(24631));

            return (EmbeddedStrings.ReadString(24631));
        }



    }
}
