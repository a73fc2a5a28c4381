using System.Drawing;
using ElmeLix.Properties;

namespace RadioControl
{
    /// <summary>
    /// The members of the radio link that the compact radio window, MainForm6, calls.
    /// </summary>
    public partial class MainForm3
    {
        /// <summary>
        /// The colour of a button that is on, from the ButtonOnColor setting.
        /// </summary>
        public Color ButtonOnColor => ColorTranslator.FromHtml(Settings.Default.ButtonOnColor);

        public MainForm6 RadioWindow6;

        /// <summary>
        /// Opens the compact radio window MainForm6 on this link. It serves the radios that its
        /// DetectModel tells apart (the models CwMemoryForm pairs with it), when the MiniInterface
        /// setting is on; the main window opens it once the radio has answered. When it has
        /// loaded it hides this window, and closing it ends the program.
        /// </summary>
        public MainForm6 ShowRadioWindow6()
        {
            RadioWindow6 = new MainForm6(this);
            RadioWindow6.Show();
            return RadioWindow6;
        }
    }
}
