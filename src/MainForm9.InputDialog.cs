/*
 * Builds a modal form with a prompt label, a text box and a button, shows it, and hands back
 * whatever text was entered. It also declares a delegate type for handlers that take a sender
 * object and key-value event arguments.
 */
namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
    {
        public static class InputDialog
        {
            /// <summary>
            /// Blocks in ShowDialog until the form closes, then reads the text box. The typed text
            /// is returned whether the button or the window's close box ends the dialog.
            /// </summary>
            public static string ShowInputDialog(
                string prompt,
                string caption
            )
            {
                System.Windows.Forms.Form dialog = new System.Windows.Forms.Form();
                (dialog).Width = 500;
                (dialog).Height = 200;
                (dialog).Text = caption;

                System.Windows.Forms.Label promptLabel = new System.Windows.Forms.Label()
                {
                    Left = 50,
                    Top = 20,
                    Width = 500,
                    Text = prompt,
                };
                System.Windows.Forms.TextBox inputBox = new System.Windows.Forms.TextBox()
                {
                    Left = 50,
                    Top = 50,
                    Width = 400,
                };
                System.Windows.Forms.Button confirmButton = new System.Windows.Forms.Button()
                {
                    Text = EmbeddedStrings.ReadString(4919),
                    Left = 350,
                    Width = ChannelCount,
                    Top = 80,
                };

                // Closing the form from the button is what lets ShowDialog return.
                confirmButton.Click += (sender, args) =>
                    (dialog).Close();

                (dialog).Controls.Add(confirmButton);
                (dialog).Controls.Add(promptLabel);
                (dialog).Controls.Add(inputBox);

                System.Windows.Forms.DialogResult dialogResult = (
                    dialog
                ).ShowDialog();
                return inputBox.Text;
            }
        }

        /// <summary>
        /// Follows the sender-plus-arguments event handler shape.
        /// </summary>
        public delegate void LinkState(
            object obj,
            KeyValueEventArgs e
        );
    }
}
