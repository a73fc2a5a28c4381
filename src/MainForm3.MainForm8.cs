using NAudio.Wave;

namespace RadioControl
{
    /// <summary>
    /// The members the radio window MainForm8 calls on its link (radioLink) beside those in
    /// MainForm3.cs, and the window itself as the main window opens it.
    /// </summary>
    public partial class MainForm3
    {
        private MainForm8 radioWindow8;

        /// <summary>
        /// Commands that aux programs send to VFO A are rewritten before they reach the radio
        /// while both of these are set: the first says the radio needs it, the second (the
        /// window's check box) allows it.
        /// </summary>
        public bool NeedsFrequencyRewrite;
        public bool FrequencyRewriteEnabled;

        /// <summary>
        /// Creates the radio window MainForm8 on this link and shows it; a window already open is
        /// brought to the front.
        /// </summary>
        public MainForm8 ShowRadioWindow8()
        {
            if (radioWindow8 == null || radioWindow8.IsDisposed)
                radioWindow8 = new MainForm8(this);
            radioWindow8.Show();
            radioWindow8.BringToFront();
            return radioWindow8;
        }
    }
}
