using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm3
    {
        /// <summary>
        /// Opens the radio window for the connected radio: MainForm9 for the radios that its
        /// DetectModel tells by their identification, MainForm8 for the others; with the
        /// MiniInterface setting, their compact windows MainForm6 and MainForm4.
        /// </summary>
        partial void ShowRadioWindow()
        {
            string answer = IdentificationRead.Substring(0, 2) + RadioId;
            bool ninthFamily = answer.Contains(EmbeddedStrings.ReadString(52733)) || answer.Contains(EmbeddedStrings.ReadString(53123));
            if (ninthFamily)
            {
                if (Settings.Default.MiniInterface)
                    ShowRadioWindow6();
                else
                    ShowRadioWindow9();
            }
            else if (Settings.Default.MiniInterface)
                ShowRadioWindow4();
            else
                ShowRadioWindow8();
        }
    }
}
