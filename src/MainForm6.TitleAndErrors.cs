/*
 * Keeps the form's title bar, status label and memory-channel display in step with string data,
 * and maps the requested power level to a band label. Each UI method first checks InvokeRequired
 * and, off the UI thread, re-invokes itself through the synchronous Invoke and returns, so the
 * body runs once on the UI thread. UpdateTitle and GetPowerBand both read the shared
 * pcRequestPowerOut field, taking the three characters after a two-character prefix as a number.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Globalization;
using System.Security.AccessControl;
using System.Media;
using Newtonsoft.Json;
using System.Speech.Synthesis;
using System.Runtime.ExceptionServices;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        private void SetStatusVisible(String pData)
        {
            if (InvokeRequired)
            {
                // Make recursive call over to the UI.
                Invoke(new Action<String>(SetStatusVisible), new object[] { pData });
                return;
            }

            // Only the exact string "3" shows the label; any other value, null included, hides it.
            if (pData == "3")
            {
                StatusLabel.Visible = true;
            }
            else
            {
                StatusLabel.Visible = false;
            }
        }

        private void ShowErrorAndReset(String pData)
        {
            if (InvokeRequired)
            {

                // Make recursive call over to the UI.
                object obj = Invoke(new Action<String>(ShowErrorAndReset), new object[] { pData });
                return;
            }

            MessageBox.Show("Core is Paused! Contact Support");
            // MessageBox.Show is modal, so the menu item's Click handlers run only after the user
            // dismisses the box; pData is not read.
            ReconnectMenuItem.PerformClick();
        }

        private void UpdateTitle(String pData)
        {
            if (InvokeRequired)
            {

                // Make recursive call over to the UI.
                object obj = Invoke(new Action<String>(UpdateTitle), new object[] { pData });
                return;
            }

            // Any parse failure below lands in the empty catch, so the title keeps its previous
            // text.
            try
            {
                string Msg;

                // The "LorneVex - " prefix appears only when CurrentMode is "Main_Folder".
                if (CurrentMode != "Main_Folder")
                {
                    Msg = "";
                }
                else
                {
                    Msg = "LorneVex - ";
                }

                // Characters 2 to 4 are parsed and re-printed, which drops leading zeros: a field
                // "KS025;" gives "25"; a short or non-numeric field throws.
                Msg = Msg + "CW Speed = " + Convert.ToString(Convert.ToInt32(ksKeyerSpeed.Substring(2, 3)));
                Msg = Msg + " WPM, Power Out = " + Convert.ToString(Convert.ToInt32(pcRequestPowerOut.Substring(2, 3))) + " Watts";
                // The fixed format with the invariant culture keeps "/" and ":" independent of the
                // machine's regional settings.
                Msg = Msg + " - " + DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " UTC";

                Text = Msg;
            }
            catch (Exception e) { }
        }

        private String GetPowerBand()
        { 
            // No try here, so a short or non-numeric field throws to the caller; for example
            // "PC065" yields 65, which reaches "15M" below.
            Int32 ldRan1 = Convert.ToInt32(pcRequestPowerOut.Substring(2, 3));
            if (ldRan1 < 30)
                return "10M";

            // Checks run top to bottom and the first matching range returns; 210 and above all end
            // as "TBD".
            if ((ldRan1 >= 30) && (ldRan1 < 120))
            {
                if ((ldRan1 >= 30) && (ldRan1 < 40)) return "10M";
                if ((ldRan1 >= 40) && (ldRan1 < 50)) return "10M";
                if ((ldRan1 >= 50) && (ldRan1 < 60)) return "10M";
                if ((ldRan1 >= 60) && (ldRan1 < 70)) return "15M";
                if ((ldRan1 >= 70) && (ldRan1 < 80)) return "10M";
                if ((ldRan1 >= 80) && (ldRan1 < 90)) return "10M";
                if ((ldRan1 >= 90) && (ldRan1 < HundredMultiplier)) return "15M";
                if ((ldRan1 >= HundredMultiplier) && (ldRan1 < 105)) return "20M";
                if ((ldRan1 >= 105) && (ldRan1 < 110)) return "40M";
                if ((ldRan1 >= 110) && (ldRan1 < 120)) return "30M";
            }

            if ((ldRan1 >= 120) && (ldRan1 < 130)) return "10M";
            if ((ldRan1 >= 130) && (ldRan1 < 140)) return "75M";
            if ((ldRan1 >= 140) && (ldRan1 < 150)) return "40M";
            if ((ldRan1 >= 150) && (ldRan1 < 160)) return "12M";
            if ((ldRan1 >= 160) && (ldRan1 < 170)) return "35M";
            if ((ldRan1 >= 170) && (ldRan1 < 175)) return "15M";
            if ((ldRan1 >= 175) && (ldRan1 < 180)) return "60M";
            if ((ldRan1 >= 180) && (ldRan1 < 190)) return "10M";
            if ((ldRan1 >= 190) && (ldRan1 < 200)) return "30M";
            if ((ldRan1 >= 200) && (ldRan1 < 210)) return "80M";
            if ((ldRan1 >= 210) && (ldRan1 < 220)) return "TBD";
            if ((ldRan1 >= 220) && (ldRan1 < 230)) return "TBD";
            return "TBD";
        }

        private void UpdateChannel(String pData)
        {
            if (InvokeRequired)
            {

                // Make recursive call over to the UI.
                object obj = Invoke(new Action<String>(UpdateChannel), new object[] { pData });
                return;
            }

            // pData must be at least 23 characters; a "0" at index 22 marks the channel as off and
            // styles the button inactive.
            if (pData.Substring(22, 1) == "0")
            {
                ChannelLabel.Visible = false;
                ActionButton.ForeColor = inactiveColor;
                ActionButton.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                ChannelLabel.Visible = true;
                ActionButton.ForeColor = activeColor;
                ActionButton.FlatStyle = FlatStyle.Standard;

                // For pData "xx012..." this stores "MC012" and the label shows "Mem 012", keeping
                // leading zeros because nothing is converted to a number.
                mcMemoryChannel = "MC" + pData.Substring(2, 3);
                ChannelLabel.Text = "Mem " + mcMemoryChannel.Substring(2, 3);
            }
        }
    }
}
