using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Waits on TransmitState with the argument 3000; on true it sends a stored command and
		/// then resyncs radio state, otherwise it only shows a stored message.
		/// </summary>
		private async void RunDelayedCheck()
		{
			if (await TransmitState.WaitForCommandAsync(3000))
			{
				this.radioLink.SendCommand(EmbeddedStrings.ReadString(51034), true);
				this.SyncRadioState();
			}
			else
			{
				MessageBox.Show(EmbeddedStrings.ReadString(304422));
			}
		}

		public static class InputPrompt
		{
			/// <summary>
			/// Builds a modal form and returns whatever text the box holds once it closes.
			/// </summary>
			public static string ShowInputDialog(string prompt, string title)
			{
				Form form = new Form();
				form.Width = 500;
				form.Height = 200;
				form.Text = title;
				Label label = new Label
				{
					Left = 50,
					Top = 20,
					Width = 500,
					Text = prompt
				};
				TextBox textBox = new TextBox
				{
					Left = 50,
					Top = 50,
					Width = 400
				};
				Button button = new Button
				{
					Text = EmbeddedStrings.ReadString(4919),
					Left = 350,
					Width = LargeStep,
					Top = 80
				};
				// The button only closes the form, so closing by the window frame returns the
				// typed text the same way.
				button.Click += (sender, e) => form.Close();
				form.Controls.Add(button);
				form.Controls.Add(label);
				form.Controls.Add(textBox);
				// ShowDialog blocks until the form closes, so the return reads the final text.
				form.ShowDialog();
				return textBox.Text;
			}
		}

		public delegate void CloseHandler(object obj, KeyValueEventArgs e);
	}
}
