/*
 * Handles the band filter buttons and the menu actions for settings, exit, about and help, and
 * saves the window's state when it closes. Each band button's selection is kept only in its
 * ForeColor, SelectedColor versus idleColor, together with its FlatStyle. The click handlers
 * toggle that state, and OnFormClosing reads it back into the application settings. After the
 * settings dialog closes, the flags it leaves on the form decide whether the form closes and
 * whether the band tables are read again from an XML file in the user's documents folder.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Properties = ElmeLix.Properties;


namespace RadioControl
{
	public partial class MainForm2: Form
		, ICommandEncoder		
	{
		private void OnBand10mClick(object sender, EventArgs e)
		{
			// Picking a single band clears the VFO highlighting and deselects the "all" button, so
			// "all" and a specific band are never both shown as selected after this handler.
			ResetVfoColors();
			connectionTemplate=EmbeddedStrings.ReadString(17646);
			bandAllButton.ForeColor=idleColor;
			bandAllButton.FlatStyle=FlatStyle.Popup;
			// The current ForeColor decides the toggle. An idle button becomes selected, and any
			// other colour, including SelectedColor, sends it back to idle. Pressing it twice
			// leaves it idle.
			if(band10mButton.ForeColor==idleColor)
			{
				band10mButton.ForeColor=SelectedColor;
				band10mButton.FlatStyle=FlatStyle.Standard;
			}
			else
			{
				band10mButton.ForeColor=idleColor;
				band10mButton.FlatStyle=FlatStyle.Popup;
			}
		}
		
		private void OnBand6mClick(object sender, EventArgs e)
		{
			ResetVfoColors();
			connectionTemplate=EmbeddedStrings.ReadString(17651);
			bandAllButton.ForeColor=idleColor;
			bandAllButton.FlatStyle=FlatStyle.Popup;
			if(band6mButton.ForeColor==idleColor)
			{
				band6mButton.ForeColor=SelectedColor;
				band6mButton.FlatStyle=FlatStyle.Standard;
			}
			else
			{
				band6mButton.ForeColor=idleColor;
				band6mButton.FlatStyle=FlatStyle.Popup;
			}
		}
		
		private void OnBandVhfClick(object sender, EventArgs e)
		{
			ResetVfoColors();
			connectionTemplate=EmbeddedStrings.ReadString(17703);
			bandAllButton.ForeColor=idleColor;
			bandAllButton.FlatStyle=FlatStyle.Popup;
			if(bandVhfButton.ForeColor==idleColor)
			{
				bandVhfButton.ForeColor=SelectedColor;
				bandVhfButton.FlatStyle=FlatStyle.Standard;
			}
			else
			{
				bandVhfButton.ForeColor=idleColor;
				bandVhfButton.FlatStyle=FlatStyle.Popup;
			}
		}
		
		/// <summary>
		/// Sets every band button, the "all" button and addButton to the idle look. This clears the
		/// whole selection that OnFormClosing would otherwise save.
		/// </summary>
		private void ResetBandButtons()
		{
			bandAllButton.ForeColor=idleColor;
			bandAllButton.FlatStyle=FlatStyle.Popup;
			band160mButton.ForeColor=idleColor;
			band160mButton.FlatStyle=FlatStyle.Popup;
			band80mButton.ForeColor=idleColor;
			band80mButton.FlatStyle=FlatStyle.Popup;
			band60mButton.ForeColor=idleColor;
			band60mButton.FlatStyle=FlatStyle.Popup;
			band40mButton.ForeColor=idleColor;
			band40mButton.FlatStyle=FlatStyle.Popup;
			band30mButton.ForeColor=idleColor;
			band30mButton.FlatStyle=FlatStyle.Popup;
			band20mButton.ForeColor=idleColor;
			band20mButton.FlatStyle=FlatStyle.Popup;
			addButton.ForeColor=idleColor;
			addButton.FlatStyle=FlatStyle.Popup;
			band15mButton.ForeColor=idleColor;
			band15mButton.FlatStyle=FlatStyle.Popup;
			band12mButton.ForeColor=idleColor;
			band12mButton.FlatStyle=FlatStyle.Popup;
			band10mButton.ForeColor=idleColor;
			band10mButton.FlatStyle=FlatStyle.Popup;
			band6mButton.ForeColor=idleColor;
			band6mButton.FlatStyle=FlatStyle.Popup;
			bandVhfButton.ForeColor=idleColor;
			bandVhfButton.FlatStyle=FlatStyle.Popup;
		}
		
		private void OnOptionsClick(object sender, EventArgs e)
		{
			SettingsForm settingsForm=new SettingsForm(this);
			settingsForm.StartPosition=FormStartPosition.CenterParent;
			// ShowDialog blocks until the settings form closes, so the flags checked below already
			// hold whatever the dialog left on this form.
			settingsForm.ShowDialog(this);
			if(CloseWhenDone)
			{
				// Close raises OnFormClosing, which saves the settings. The reload block below
				// still runs afterwards because nothing returns here.
				Close();
			}
			if(ReloadTables)
			{
				// The tables are emptied before ReadXml, so no rows from before the reload remain
				// in them.
				bandTable160.Clear();
				bandMapTable.Clear();
				bandTable60.Clear();
				alarmsTable.Clear();
				bandTable30.Clear();
				bandTable20.Clear();
				bandTable17.Clear();
				bandTable15.Clear();
				bandTable12.Clear();
				bandTable10.Clear();
				bandTable6.Clear();
				bandTable2.Clear();
				string path=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+EmbeddedStrings.ReadString(14678);

				try
				{
					// ReadXml reads the file into the shared dataSet. The fields are then pointed
					// at the tables looked up by name, and a name that is not found gives null.
					XmlReadMode readMode=dataSet.ReadXml(path);
					bandTable160=dataSet.Tables[EmbeddedStrings.ReadString(6899)];
					bandMapTable=dataSet.Tables[EmbeddedStrings.ReadString(6912)];
					bandTable60=dataSet.Tables[EmbeddedStrings.ReadString(6923)];
					alarmsTable=dataSet.Tables[EmbeddedStrings.ReadString(6934)];
					bandTable30=dataSet.Tables[EmbeddedStrings.ReadString(6945)];
					bandTable20=dataSet.Tables[EmbeddedStrings.ReadString(6956)];
					bandTable17=dataSet.Tables[EmbeddedStrings.ReadString(6967)];
					bandTable15=dataSet.Tables[EmbeddedStrings.ReadString(6978)];
					bandTable12=dataSet.Tables[EmbeddedStrings.ReadString(6989)];
					bandTable10=dataSet.Tables[EmbeddedStrings.ReadString(7000)];
					bandTable6=dataSet.Tables[EmbeddedStrings.ReadString(7011)];
					bandTable2=dataSet.Tables[EmbeddedStrings.ReadString(7020)];
					// ReloadTables is cleared only after every lookup succeeds. If the read
					// throws, the flag stays true and the tables stay empty, so the next time the
					// options dialog closes the reload is tried again.
					ReloadTables=false;
				}catch(Exception)
				{
				}
			}
		}
		
		public void CancelWork()
		{
			// This only requests cancellation. The worker has to notice the request itself, and
			// closing goes on without waiting for it.
			worker.CancelAsync();
		}
		
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancellation is requested only while the worker is running.
			if(worker.IsBusy)
			{
				CancelWork();
			}
			configStore.Reset();
			// A minimized window is restored first so that the saved position and size are those
			// of the normal window, not its minimized placement.
			if(WindowState==FormWindowState.Minimized)
			{
				WindowState=FormWindowState.Normal;
			}
			Properties.Settings.Default.clFormXPosition=Location.X;
			Properties.Settings.Default.clFormYPosition=Location.Y;
			Properties.Settings.Default.clFormHeight=Height;
			Properties.Settings.Default.clFormWidth=Width;
			// Each filter setting is true only when its button's ForeColor equals SelectedColor.
			// This mirrors the toggle used by the click handlers.
			Properties.Settings.Default.clFilterAll=(bandAllButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter160=(band160mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter80=(band80mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter60=(band60mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter40=(band40mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter30=(band30mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter20=(band20mButton.ForeColor==SelectedColor);
			// addButton's state is saved as clFilter17.
			Properties.Settings.Default.clFilter17=(addButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter15=(band15mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter12=(band12mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter10=(band10mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilter6=(band6mButton.ForeColor==SelectedColor);
			Properties.Settings.Default.clFilterVHF=(bandVhfButton.ForeColor==SelectedColor);
			Properties.Settings.Default.BandFilterP1Selected=(bandP1Button.ForeColor==SelectedColor);
			Properties.Settings.Default.BandFilterP2Selected=(bandP2Button.ForeColor==SelectedColor);
			// The checkbox states are saved under the clFilter names shown, one setting per
			// checkbox.
			Properties.Settings.Default.clFilterNew=EnableAlertsCheckBox.Checked;
			Properties.Settings.Default.clFilterWorked=ShowLogCheckBox.Checked;
			Properties.Settings.Default.clFilterConfirmed=ConfirmedCheckBox.Checked;
			Properties.Settings.Default.clFilterVerified=AutoConnectCheckBox.Checked;

			// UseBandMapsForSpots follows the AutoTune checkbox state.
			if(AutoTune.Checked)
			{
				Properties.Settings.Default.UseBandMapsForSpots=true;
			}
			else
			{
				Properties.Settings.Default.UseBandMapsForSpots=false;
			}

			// Nothing above is kept on disk until Save runs, so it must stay the last step.
			Properties.Settings.Default.Save();
		}
		
		private void OnExitClick(object sender, EventArgs e)
		{
			Close();
		}
		
		private void OnAboutClick(object sender, EventArgs e)
		{
			Form aboutForm=new AboutForm2();
			aboutForm.ShowDialog();
		}
		
		private void OnHelpClick(object sender, EventArgs e)
		{
            // Process.Start opens the stored help target with its default handler. The returned
            // process is not used afterwards.
            Process helpProcess=Process.Start(EmbeddedStrings.ReadString(17710));
		}
	}
}
