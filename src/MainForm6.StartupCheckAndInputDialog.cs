/*
 * Adds a startup check and a simple text prompt to the main form. QueryStartupState waits on
 * TransmitState for a command result. On success it asks the radio link for its location and then
 * reloads the radio state; on failure it shows an error box. InputBox builds a one-off modal
 * dialog and returns the typed text.
 */
namespace RadioControl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class MainForm6 : Form, IRecordStore
    {
        public delegate void ConnectionState2(object obj, KeyValueEventArgs e);

        /// <summary>
        /// As an async void method, callers cannot await it or catch its exceptions; the work after
        /// the await runs once the wait finishes.
        /// </summary>
        private async void QueryStartupState()
        {
            bool flag = await TransmitState.WaitForCommandAsync(0xbb8);
            if (!flag)
            {
                MessageBox.Show(@"Quering job from the server did not get processed. Check that the file is correct.");
            }
            else
            {
                this.radioLink.SendCommand("location", true);
                this.LoadRadioState();
            }
        }

        public static class InputBox
        {
            #region Public Methods

            public static string ShowPrompt(string text, string caption)
            {
                var form = new Form();
                form.Width = 500;
                form.Height = 200;
                form.Text = caption;

                Label textLabel = new Label() { Left = 50, Top = 20, Width = 500, Text = text };
                TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };

                Button confirmation = new Button() { Text = EmbeddedStrings.ReadString(4919), Left = 350, Width = HundredMultiplier, Top = 80 };
                // The button only closes the form, and the dialog's result is never checked. The
                // typed text is returned whether the user confirms or closes the window, and an
                // untouched box yields an empty string.
                confirmation.Click += new EventHandler((sender, e) =>
                {
                    form.Close();
                });

                form.Controls.Add(confirmation);
                form.Controls.Add(textLabel);
                form.Controls.Add(textBox);

                DialogResult dialogResult = form.ShowDialog();
                return textBox.Text;
            }

            #endregion Public Methods
        }
    }
}
