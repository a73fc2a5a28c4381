/*
 * Handles button and menu events that send radio commands chosen by the current mode, switch the
 * visible panel, store and replay one filter preset, and open or close a terminal window. The
 * filter handlers read mdMode, sort it into one of four mode groups and send that group's command
 * through radioLink. The panel handlers compare CurrentMode with one fixed string to decide which
 * panel to raise and which command to send. The preset is built from three filter fields into
 * Settings.Default.FilterPreset1 and later sent back unchanged, while the terminal toggle uses its
 * menu item's check mark as its open or closed state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Drawing.Drawing2D;
using ElmeLix.Properties;
using System.DirectoryServices.ActiveDirectory;
using System.ServiceProcess;


namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
	    /// <summary>
	    /// Picks a command by the group mdMode belongs to: first a six-mode group, then two
	    /// two-mode groups, then a three-mode group. The groups are tested in that order, so the
	    /// first match wins, and a mode outside all four groups sends nothing. SendFilterCommandB
	    /// to E use the same grouping and differ only in the four commands they send.
	    /// </summary>
	    private void SendFilterCommandA(object sender, EventArgs e)
		{
			string mode = mdMode;
			if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443)
				|| mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458)
				|| mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74872), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19801), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74883), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806)
				|| mode == EmbeddedStrings.ReadString(39816))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74894), true);
			}
		}

		/// <summary>
		/// Same mode grouping as SendFilterCommandA, with its own set of four commands.
		/// </summary>
		private void SendFilterCommandB(object sender, EventArgs e)
		{
			string mode = mdMode;
			if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443)
				|| mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458)
				|| mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74905), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19821), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74916), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806)
				|| mode == EmbeddedStrings.ReadString(39816))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74927), true);
			}
		}

		/// <summary>
		/// Same mode grouping as SendFilterCommandA, with its own set of four commands.
		/// </summary>
		private void SendFilterCommandC(object sender, EventArgs e)
		{
			string mode = mdMode;
			if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443)
				|| mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458)
				|| mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74938), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19841), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74949), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806)
				|| mode == EmbeddedStrings.ReadString(39816))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74960), true);
			}
		}

		/// <summary>
		/// Same mode grouping as SendFilterCommandA, with its own set of four commands.
		/// </summary>
		private void SendFilterCommandD(object sender, EventArgs e)
		{
			string mode = mdMode;
			if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443)
				|| mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458)
				|| mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74971), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19861), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74982), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806)
				|| mode == EmbeddedStrings.ReadString(39816))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(74993), true);
			}
		}

		/// <summary>
		/// Same mode grouping as SendFilterCommandA, with its own set of four commands.
		/// </summary>
		private void SendFilterCommandE(object sender, EventArgs e)
		{
			string mode = mdMode;
			if (mode == EmbeddedStrings.ReadString(23438) || mode == EmbeddedStrings.ReadString(23443)
				|| mode == EmbeddedStrings.ReadString(23453) || mode == EmbeddedStrings.ReadString(23458)
				|| mode == EmbeddedStrings.ReadString(39811) || mode == EmbeddedStrings.ReadString(39821))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(75004), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23448) || mode == EmbeddedStrings.ReadString(23468))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(19881), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23463) || mode == EmbeddedStrings.ReadString(23478))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(75015), true);
			}
			else if (mode == EmbeddedStrings.ReadString(23473) || mode == EmbeddedStrings.ReadString(39806)
				|| mode == EmbeddedStrings.ReadString(39816))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(75026), true);
			}
		}

		/// <summary>
		/// Raises the home panel and sends one fixed command, and both branches of the CurrentMode
		/// test take those same two steps.
		/// </summary>
		private void ActivatePanel1(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				homePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
			}
			else
			{
				homePanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74170), true);
			}
		}

		/// <summary>
		/// Raises the media panel and sends one fixed command, and both branches of the CurrentMode
		/// test take those same two steps.
		/// </summary>
		private void ActivatePanel2(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				mediaPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
			}
			else
			{
				mediaPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74250), true);
			}
		}

		/// <summary>
		/// Unlike the first two panel handlers, the command here depends on the mode. In the
		/// special mode it sends the command that ActivatePanel4 sends outside that mode.
		/// </summary>
		private void ActivatePanel3(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				aboutPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
			}
			else
			{
				aboutPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
			}
		}

		/// <summary>
		/// Outside the special mode this sends what ActivatePanel3 sends inside it, and inside the
		/// special mode it sends what ActivatePanel6 sends outside it.
		/// </summary>
		private void ActivatePanel4(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				displayPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74210), true);
			}
			else
			{
				displayPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
			}
		}

		/// <summary>
		/// In the special mode this raises the alarm panel instead of the network panel. It then
		/// sends the command that ActivatePanel3 uses outside that mode.
		/// </summary>
		private void ActivatePanel5(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				networkPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74270), true);
			}
			else
			{
				alarmPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74190), true);
			}
		}

		/// <summary>
		/// Acts only outside the special mode, and in that mode the handler does nothing.
		/// </summary>
		private void ActivatePanel6(object sender, EventArgs e)
		{
			if (CurrentMode != EmbeddedStrings.ReadString(42112))
			{
				alarmPanel.BringToFront();
				radioLink.SendCommand(EmbeddedStrings.ReadString(74230), true);
			}
		}

		// Saves preset filter settings 1
		private void SaveFilterPreset(object sender, EventArgs e)
		{
			// Each of the three fields is followed by the same separator, the last one included.
			// For example, values a, b and c with separator s give a s b s c s.
			string preset = naNarrowStatus + EmbeddedStrings.ReadString(18086);
			preset = preset + isIFShift + EmbeddedStrings.ReadString(18086);
			preset = preset + shWidth + EmbeddedStrings.ReadString(18086);
			// Sets the in-memory setting, which is the same property LoadFilterPreset reads.
			Settings.Default.FilterPreset1 = preset;
		}
		
		private void LoadFilterPreset(object sender, EventArgs e)
		{
			// The stored text goes out as one command, unchanged, so the format SaveFilterPreset
			// builds is exactly what the radio link receives. Before any save, this sends the
			// setting's default value.
			radioLink.SendCommand(Settings.Default.FilterPreset1, true);
		}
		
		private void ToggleSubWindow(object sender, EventArgs e)
		{
			// The menu check mark serves as the record of whether the terminal window is open.
			if (terminalMenuItem.Checked)
			{
				terminalForm.Close();
				terminalMenuItem.Checked = false;
			}
			else
			{
				TerminalForm terminal;
				terminal = new TerminalForm(this);
				terminalForm = terminal;
				// The new window is subscribed to status changes, and the FormClosed handler
				// removes it again so a closed window stops receiving them. The lambda captures
				// this instance rather than the terminalForm field, so the right handler is
				// removed even after a later window replaces the field.
				StatusChanged += terminal.OnCopyRequested;
				terminal.FormClosed += (s, args) => StatusChanged -= terminal.OnCopyRequested;
				terminalForm.Show();
				// Runs after Show and hands the window the current state.
				terminal.SubscribeToWkEvents(CurrentState);
				terminalMenuItem.Checked = true;
			}
		}

		// Sets names of macro buttons from settings
		private void ApplyMacroLabels()
		{
			// Copies one setting per button, Macro1 through Macro20, replacing whatever text each
			// button had.
			Macro1Button.Text = Settings.Default.Macro1Label;
			Macro2Button.Text = Settings.Default.Macro2Label;
			Macro3Button.Text = Settings.Default.Macro3Label;
			Macro4Button.Text = Settings.Default.Macro4Label;
			Macro5Button.Text = Settings.Default.Macro5Label;
			Macro6Button.Text = Settings.Default.Macro6Label;
			Macro7Button.Text = Settings.Default.Macro7Label;
			Macro8Button.Text = Settings.Default.Macro8Label;
			Macro9Button.Text = Settings.Default.Macro9Label;
			Macro10Button.Text = Settings.Default.Macro10Label;
			Macro11Button.Text = Settings.Default.Macro11Label;
			Macro12Button.Text = Settings.Default.Macro12Label;
			Macro13Button.Text = Settings.Default.Macro13Label;
			Macro14Button.Text = Settings.Default.Macro14Label;
			Macro15Button.Text = Settings.Default.Macro15Label;
			Macro16Button.Text = Settings.Default.Macro16Label;
			Macro17Button.Text = Settings.Default.Macro17Label;	
			Macro18Button.Text = Settings.Default.Macro18Label;
			Macro19Button.Text = Settings.Default.Macro19Label;
			Macro20Button.Text = Settings.Default.Macro20Label;
		}
	}
}
