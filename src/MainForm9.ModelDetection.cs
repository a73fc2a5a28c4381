/*
 * Queries the attached radio to choose a mode, a saved model setting, a band and a starting
 * channel, and rebuilds two cached status strings from the current frequency, clarifier and mode
 * values. DetectModel sets ActiveMode, Band, Channel and the status bar flag; UpdateStatusInfo
 * rewrites ifGeneralInfo and oiOppositeBandInfo and keeps their first five and trailing
 * characters.
 */
namespace RadioControl {
using System;
using System.Windows.Forms;

public partial class MainForm9 : Form, IRecordStore
{
    private void DetectModel()
    {
        String cAnswer = "";
        // The first reply picks one of three branches. The checks use Contains and run in order,
        // so the first marker found wins.
        cAnswer = radioLink.SendCommand(EmbeddedStrings.ReadString(52726), false);

        if (cAnswer.Contains(EmbeddedStrings.ReadString(52733)))
        {
            ActiveMode = EmbeddedStrings.ReadString(20266);
            ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39944);
            cAnswer = radioLink.SendCommand(EmbeddedStrings.ReadString(52742), false);
            // The six-character length test runs before the marker test, so a six-character reply
            // gives channel 121 even if it also holds the marker.
            if (cAnswer.Length == 6)
            {
                Band = EmbeddedStrings.ReadString(52755);
                Channel = 121;
                ShowStatusBar = true;
            }
            else if (cAnswer.Contains(EmbeddedStrings.ReadString(52364)))
            {
                Band = EmbeddedStrings.ReadString(52766);
                Channel = 119;
                ShowStatusBar = true;
            }
            else
            {
                // If neither reply form matches, two menu items are disabled and the status bar is
                // hidden. Band and Channel keep their earlier values.
                radioMenuItem.Enabled = false;
                ToolsSubItem6.Enabled = false;
                MessageBox.Show(EmbeddedStrings.ReadString(52777));
                ShowStatusBar = false;
            }
        }
        else if (cAnswer.Contains(EmbeddedStrings.ReadString(53123)))
        {
            ActiveMode = EmbeddedStrings.ReadString(19780);
            ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(53132);
            // This branch sends no second command and leaves Band and ShowStatusBar unchanged.
            Channel = 1;
        }
        else
        {
            // This is the fallback for any other reply, including an empty one. It matches the
            // first branch except for the mode and band strings.
            ActiveMode = EmbeddedStrings.ReadString(20245);
            ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39944);
            cAnswer = radioLink.SendCommand(EmbeddedStrings.ReadString(52742), false);
            if (cAnswer.Length == 6)
            {
                Band = EmbeddedStrings.ReadString(53143);
                Channel = 121;
                ShowStatusBar = true;
            }
            else if (cAnswer.Contains(EmbeddedStrings.ReadString(52364)))
            {
                Band = EmbeddedStrings.ReadString(53154);
                Channel = 119;
                ShowStatusBar = true;
            }
            else
            {
                radioMenuItem.Enabled = false;
                ToolsSubItem6.Enabled = false;
                MessageBox.Show(EmbeddedStrings.ReadString(52777));
                ShowStatusBar = false;
            }
        }
    }

    public void UpdateStatusInfo()
    {
        String ca = "";
        String cb = "";
        String clearifierofsetsign = "";
        // An offset of zero takes the non-negative sign.
        if (clarifierOffsetValue < 0) { clearifierofsetsign = EmbeddedStrings.ReadString(23513); } else { clearifierofsetsign = EmbeddedStrings.ReadString(23516); }
        // Example: frequency "7074000" pads to "07074000", and offset -150 gives the negative sign
        // plus "0150". With one character from each status string, the body is 8+1+1+1+4+1+5 = 21
        // characters after the five-character prefix.
        ca = ca + faFrequency.PadLeft(8, '0') + clearifierofsetsign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(21, 5);
        // ca is built before this assignment, so the tail copied from index 21 is the old value.
        // ifGeneralInfo must hold at least 26 characters.
        ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + ca;
        // The sign and clarifier fields are shared with the main string. Only the frequency, the
        // mode character and the tail differ.
        cb = cb + fbFrequency.PadLeft(8, '0') + clearifierofsetsign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(21, 5);
        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + cb;
    }
}
}
