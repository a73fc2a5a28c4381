/*
 * Hosts a grid of twenty command buttons. Each button sends a stored command string to the record
 * store passed into the constructor. Button labels and commands are kept in the application
 * settings: the constructor reads the labels, and each click handler reads its command. The
 * settings are replaced in bulk from a text file through the shared right-click menu. Load
 * restores the saved position and size, Shown picks up the skin colours used while a click is
 * processed, and FormClosing writes position and size back and persists the settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RadioControl
{
	public class MacroForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The first button is public while the other nineteen are private; the constructor, click
		/// handler and file loader treat all twenty alike.
		/// </summary>
		public System.Windows.Forms.Button Macro1Button;
		/// <summary>
		/// Receives every macro command through SetFormat and is disabled when the form closes; it
		/// must be set before any click or close event fires.
		/// </summary>
		private IRecordStore recordStore = null;
		
		/// <summary>
		/// Foreground colour shown while a click's SetFormat call runs; it is assigned in
		/// MacroForm_Shown from the skin palette.
		/// </summary>
		private System.Drawing.Color activeForeColor;
		/// <summary>
		/// Foreground colour each button goes back to after its command is sent; it is also
		/// assigned in MacroForm_Shown.
		/// </summary>
		private System.Drawing.Color normalForeColor;
		/// <summary>
		/// Used only by LoadPreferences, which clears its file name before each showing.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button Macro20Button;
		private System.Windows.Forms.Button Macro19Button;
		private System.Windows.Forms.Button Macro18Button;
		private System.Windows.Forms.Button Macro17Button;
		private System.Windows.Forms.Button Macro16Button;
		private System.Windows.Forms.Button Macro15Button;
		private System.Windows.Forms.Button Macro14Button;
		private System.Windows.Forms.Button Macro13Button;
		private System.Windows.Forms.Button Macro4Button;
		private System.Windows.Forms.Button Macro8Button;
		private System.Windows.Forms.Button Macro12Button;
		private System.Windows.Forms.Button Macro11Button;
		private System.Windows.Forms.Button Macro10Button;
		private System.Windows.Forms.Button Macro9Button;
		private System.Windows.Forms.Button Macro5Button;
		private System.Windows.Forms.Button Macro6Button;
		private System.Windows.Forms.Button Macro7Button;
		private System.Windows.Forms.Button Macro3Button;
		private System.Windows.Forms.Button Macro2Button;
		/// <summary>
		/// Holds the buttons in Controls.Add order 1 to 20, so the flow layout places them five per
		/// row at the designer size.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel buttonFlowPanel;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// One menu shared by every button, the button panel and the form itself, so right-clicking
		/// anywhere offers Load Settings.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSettings;
		private System.Windows.Forms.ToolStripMenuItem loadSettingsToolStripMenuItem;
		/// <summary>
		/// Passed to SkinPalette.GetSkinColors in MacroForm_Shown to obtain the active and normal
		/// colours.
		/// </summary>
		private System.Windows.Forms.Panel mainPanel;
		/// <summary>
		/// Owns the tooltip and context menu created against it in InitializeComponent and is
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public MacroForm(IRecordStore store) //constructor
		{
			// Must come first, because the buttons assigned below are created inside
			// InitializeComponent.
			InitializeComponent();
			recordStore = store;
			
			// The saved labels overwrite the designer's "Cmd N" placeholder text, so the buttons
			// show the last labels loaded from a file.
			Macro1Button.Text = ElmeLix.Properties.Settings.Default.Macro1Label;
			Macro2Button.Text = ElmeLix.Properties.Settings.Default.Macro2Label;
			Macro3Button.Text = ElmeLix.Properties.Settings.Default.Macro3Label;
			Macro4Button.Text = ElmeLix.Properties.Settings.Default.Macro4Label;
			Macro5Button.Text = ElmeLix.Properties.Settings.Default.Macro5Label;
			Macro6Button.Text = ElmeLix.Properties.Settings.Default.Macro6Label;
			Macro7Button.Text = ElmeLix.Properties.Settings.Default.Macro7Label;
			Macro8Button.Text = ElmeLix.Properties.Settings.Default.Macro8Label;
			Macro9Button.Text = ElmeLix.Properties.Settings.Default.Macro9Label;
			Macro10Button.Text = ElmeLix.Properties.Settings.Default.Macro10Label;
			Macro11Button.Text = ElmeLix.Properties.Settings.Default.Macro11Label;
			Macro12Button.Text = ElmeLix.Properties.Settings.Default.Macro12Label;
			Macro13Button.Text = ElmeLix.Properties.Settings.Default.Macro13Label;
			Macro14Button.Text = ElmeLix.Properties.Settings.Default.Macro14Label;
			Macro15Button.Text = ElmeLix.Properties.Settings.Default.Macro15Label;
			Macro16Button.Text = ElmeLix.Properties.Settings.Default.Macro16Label;
			Macro17Button.Text = ElmeLix.Properties.Settings.Default.Macro17Label;
			Macro18Button.Text = ElmeLix.Properties.Settings.Default.Macro18Label;
			Macro19Button.Text = ElmeLix.Properties.Settings.Default.Macro19Label;
			Macro20Button.Text = ElmeLix.Properties.Settings.Default.Macro20Label;
		}
		
		/// <summary>
		/// Every MacroN_Click handler follows this pattern: recolour the button, read the MacroN
		/// setting at click time, send it to the store, then restore the colour. Because the
		/// setting is read on each click, commands loaded by LoadPreferences take effect without
		/// rebuilding the form.
		/// </summary>
		private void Macro1_Click(object sender, EventArgs e) //Macro1
		{
			Macro1Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro1;
			recordStore.SetFormat(macro);
			Macro1Button.ForeColor = normalForeColor;
		}
		
		/// <summary>
		/// Same pattern as Macro1_Click, using the Macro2 setting and button.
		/// </summary>
		private void Macro2_Click(object sender, EventArgs e) //Macro2
		{
			Macro2Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro2;
			recordStore.SetFormat(macro);
			Macro2Button.ForeColor = normalForeColor;
		}
		
		private void Macro3_Click(object sender, EventArgs e) //Macro3
		{
			Macro3Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro3;
			recordStore.SetFormat(macro);
			Macro3Button.ForeColor = normalForeColor;
		}
		
		private void Macro4_Click(object sender, EventArgs e) //Macro4
		{
			Macro4Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro4;
			recordStore.SetFormat(macro);
			Macro4Button.ForeColor = normalForeColor;
		}
		
		private void Macro5_Click(object sender, EventArgs e) //Macro5
		{
			Macro5Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro5;
			recordStore.SetFormat(macro);
			Macro5Button.ForeColor = normalForeColor;
		}
		
		private void Macro6_Click(object sender, EventArgs e) //Macro6
		{
			Macro6Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro6;
			recordStore.SetFormat(macro);
			Macro6Button.ForeColor = normalForeColor;
		}
		
		private void Macro7_Click(object sender, EventArgs e) //Macro7
		{
			Macro7Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro7;
			recordStore.SetFormat(macro);
			Macro7Button.ForeColor = normalForeColor;
		}
		
		private void Macro8_Click(object sender, EventArgs e) //Macro8
		{
			Macro8Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro8;
			
			recordStore.SetFormat(macro);
			Macro8Button.ForeColor = normalForeColor;
		}
		
		private void Macro9_Click(object sender, EventArgs e) //Macro9
		{
			Macro9Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro9;
			recordStore.SetFormat(macro);
			Macro9Button.ForeColor = normalForeColor;
		}
		
		private void Macro10_Click(object sender, EventArgs e) //Macro10
		{
			Macro10Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro10;
			recordStore.SetFormat(macro);
			Macro10Button.ForeColor = normalForeColor;
		}
		
		private void Macro11_Click(object sender, EventArgs e) //Macro11
		{
			Macro11Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro11;
			recordStore.SetFormat(macro);
			Macro11Button.ForeColor = normalForeColor;
		}
		
		private void Macro12_Click(object sender, EventArgs e) //Macro12
		{
			Macro12Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro12;
			recordStore.SetFormat(macro);
			Macro12Button.ForeColor = normalForeColor;
		}
		
		private void Macro13_Click(object sender, EventArgs e) //Macro13
		{
			Macro13Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro13;
			recordStore.SetFormat(macro);
			Macro13Button.ForeColor = normalForeColor;
		}
		
		private void Macro14_Click(object sender, EventArgs e) //Macro14
		{
			Macro14Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro14;
			recordStore.SetFormat(macro);
			Macro14Button.ForeColor = normalForeColor;
		}
		
		private void Macro15_Click(object sender, EventArgs e) //Macro15
		{
			Macro15Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro15;
			recordStore.SetFormat(macro);
			Macro15Button.ForeColor = normalForeColor;
		}
		
		private void Macro16_Click(object sender, EventArgs e) //Macro16
		{
			Macro16Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro16;
			recordStore.SetFormat(macro);
			Macro16Button.ForeColor = normalForeColor;
		}
		
		private void Macro17_Click(object sender, EventArgs e) //Macro17
		{
			Macro17Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro17;
			recordStore.SetFormat(macro);
			Macro17Button.ForeColor = normalForeColor;
		}
		
		private void Macro18_Click(object sender, EventArgs e) //Macro18
		{
			Macro18Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro18;
			recordStore.SetFormat(macro);
			Macro18Button.ForeColor = normalForeColor;
		}
		
		private void Macro19_Click(object sender, EventArgs e) //Macro19
		{
			Macro19Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro19;
			recordStore.SetFormat(macro);
			Macro19Button.ForeColor = normalForeColor;
		}
		
		private void Macro20_Click(object sender, EventArgs e) //Macro20
		{
			Macro20Button.ForeColor = activeForeColor;
			string macro = ElmeLix.Properties.Settings.Default.Macro20;
			recordStore.SetFormat(macro);
			Macro20Button.ForeColor = normalForeColor;
		}
		
		
		/// <summary>
		/// Returns true when the point lies strictly inside any connected screen's bounds. For a
		/// screen at (0,0) to (1920,1080), point (100,100) is inside, but (0,50) is not, because X
		/// must be greater than Left rather than equal to it.
		/// </summary>
		private bool IsOnScreen(Point location)
		{
            foreach (Screen screen in Screen.AllScreens)
			{
				if (	(location.X < screen.Bounds.Right)
						&& (location.X > screen.Bounds.Left)
						&& (location.Y > screen.Bounds.Top)
						&& (location.Y < screen.Bounds.Bottom))
				{
                    return true;
				}

			}
			return false;
        }
		
		/// <summary>
		/// Only the saved top-left corner is tested, so a window whose corner is visible but whose
		/// body runs off-screen is still placed at the saved point.
		/// </summary>
		private void MacroForm_Load(object sender, EventArgs e) //Form load event
		{
			int xpos1 = ElmeLix.Properties.Settings.Default.MacroFormStartPositionX; 
			int ypos1 = ElmeLix.Properties.Settings.Default.MacroFormStartPositionY; 
			
			Point pnt1 = new Point(xpos1, ypos1);
			bool onscreen1 = IsOnScreen(pnt1);
						
			if (onscreen1 == true)
			{
				Location = pnt1;
			}
			else
			{
				// A saved corner outside every screen, for example after a monitor is removed,
				// falls back to (100,100) on the desktop.
				xpos1 = 100; 
				ypos1 = 100; 
				pnt1 = new Point(xpos1, ypos1);
				Location = pnt1;
			}
			
			// The saved size is applied after the location; the form's MinimumSize (107x93) and
			// MaximumSize (1112x531) limit the size that results.
			Size = new System.Drawing.Size(ElmeLix.Properties.Settings.Default.MacroFormXSize, ElmeLix.Properties.Settings.Default.MacroFormYSize);
		}
		
		/// <summary>
		/// Persists the window geometry each time the form closes, which is what MacroForm_Load
		/// reads on the next start.
		/// </summary>
		private void MacroForm_FormClosing(object sender, FormClosingEventArgs e) //Form closing
		{
			// Tells the store to stop accepting input before the form goes away.
			recordStore.SetEnabled(false);
			
			// A minimized window does not report its restored position, so the form is restored
			// first; otherwise the saved point could fail IsOnScreen on the next load.
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
			ElmeLix.Properties.Settings.Default.MacroFormStartPositionX = Location.X;
			ElmeLix.Properties.Settings.Default.MacroFormStartPositionY = Location.Y;
			
			ElmeLix.Properties.Settings.Default.MacroFormXSize = this.Width;
			ElmeLix.Properties.Settings.Default.MacroFormYSize = this.Height;
			
			ElmeLix.Properties.Settings.Default.Save();
		}
		
		/// <summary>
		/// Replaces all twenty labels and commands from a text file. The first line must contain a
		/// marker string, and the next twenty lines each hold "label,command" for buttons 1 to 20
		/// in order. For example, a line "Band Up,BU;" sets the button text and its label setting
		/// to "Band Up" and its command setting to "BU;". Text after a second comma is ignored.
		/// </summary>
		private void LoadPreferences() //Load preferences from file
		{
			// Clearing the name stops the dialog from opening with the designer's placeholder file
			// name.
			openFileDialog.FileName = string.Empty;
			DialogResult dialogResult = openFileDialog.ShowDialog();
			
			if (dialogResult == DialogResult.OK)
			{
				try
				{
					string fileName = openFileDialog.FileName;
					string line;
					string[] fields;
					StreamReader reader = new StreamReader(fileName);
					// Read one line from file
					line = reader.ReadLine();
					// The marker test rejects files without the expected header before any setting
					// is changed.
					if (line.Contains(EmbeddedStrings.ReadString(75037)))
					{
						line = reader.ReadLine();
						// Each line must contain a comma; a line without one, or fewer than twenty
						// lines after the header, throws. The catch block then reports it, and the
						// lines assigned up to that point stay in memory without being saved.
						fields = line.Split(',');
						
						Macro1Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro1Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro1 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro2Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro2Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro2 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro3Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro3Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro3 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro4Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro4Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro4 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro5Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro5Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro5 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro6Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro6Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro6 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro7Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro7Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro7 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro8Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro8Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro8 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro9Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro9Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro9 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro10Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro10Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro10 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro11Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro11Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro11 = fields[1];
                        line = reader.ReadLine();
						fields = line.Split(',');
                        Macro12Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro12Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro12 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro13Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro13Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro13 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro14Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro14Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro14 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro15Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro15Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro15 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro16Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro16Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro16 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro17Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro17Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro17 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro18Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro18Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro18 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro19Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro19Label = fields[0];
						ElmeLix.Properties.Settings.Default.Macro19 = fields[1];
						line = reader.ReadLine();
						fields = line.Split(',');
						Macro20Button.Text = fields[0];
						ElmeLix.Properties.Settings.Default.Macro20Label = fields[0];
                        ElmeLix.Properties.Settings.Default.Macro20 = fields[1];
					}
					else
					{
						// On a header mismatch nothing is changed, but the reader is still closed
						// and the unchanged settings are saved below.
						DialogResult formatResult = MessageBox.Show(EmbeddedStrings.ReadString(75082));
                    }
                    reader.Close();
					// Saving here makes the new labels and commands survive a restart; clicks
					// already use them through the settings read in each handler.
					ElmeLix.Properties.Settings.Default.Save();
				}
				catch
				{
					DialogResult errorResult = MessageBox.Show(EmbeddedStrings.ReadString(49851));
				}
			}
		}
		
		private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e) //Menu Load Preferences
		{
			LoadPreferences();
		}
		
		/// <summary>
		/// Runs once, after the form is first displayed, so the palette is read from mainPanel as
		/// it appears on screen.
		/// </summary>
		private void MacroForm_Shown(object sender, EventArgs e) // Shown event for theme changes
		{
			System.Drawing.Color[] skinColors = new System.Drawing.Color[4];
			// The returned array replaces the one just allocated; only entries 0 and 1 are used.
			skinColors = SkinPalette.GetSkinColors(mainPanel);
			
			activeForeColor= skinColors[0];
			normalForeColor= skinColors[1];
		}
		
		
		/// <summary>
		/// Releases the components container, which owns the tooltip and the context menu, before
		/// the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{components.Dispose();}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the form: twenty 75x23 buttons inside a bordered flow panel anchored on all
		/// sides, placed in a panel that fills the form. The designer locations put five buttons
		/// per row at x 3, 84, 165, 246 and 327 and y 3, 32, 61 and 90. The method also wires each
		/// button's Click handler and the menu, Load, Shown and FormClosing events.
		/// </summary>
		private void InitializeComponent()
		{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroForm));
this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
this.Macro20Button = new System.Windows.Forms.Button();
this.contextMenuStripSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
this.Macro19Button = new System.Windows.Forms.Button();
this.Macro18Button = new System.Windows.Forms.Button();
this.Macro17Button = new System.Windows.Forms.Button();
this.Macro16Button = new System.Windows.Forms.Button();
this.Macro15Button = new System.Windows.Forms.Button();
this.Macro14Button = new System.Windows.Forms.Button();
this.Macro13Button = new System.Windows.Forms.Button();
this.Macro4Button = new System.Windows.Forms.Button();
this.Macro8Button = new System.Windows.Forms.Button();
this.Macro12Button = new System.Windows.Forms.Button();
this.Macro11Button = new System.Windows.Forms.Button();
this.Macro10Button = new System.Windows.Forms.Button();
this.Macro9Button = new System.Windows.Forms.Button();
this.Macro5Button = new System.Windows.Forms.Button();
this.Macro6Button = new System.Windows.Forms.Button();
this.Macro7Button = new System.Windows.Forms.Button();
this.Macro3Button = new System.Windows.Forms.Button();
this.Macro2Button = new System.Windows.Forms.Button();
this.Macro1Button = new System.Windows.Forms.Button();
this.buttonFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
this.toolTip = new System.Windows.Forms.ToolTip(this.components);
this.mainPanel = new System.Windows.Forms.Panel();
this.contextMenuStripSettings.SuspendLayout();
this.buttonFlowPanel.SuspendLayout();
this.mainPanel.SuspendLayout();
this.SuspendLayout();
// 
// openFileDialog1
// 
this.openFileDialog.FileName = "openFileDialog1";
this.openFileDialog.Filter = "Txt Files (*.txt)|*.txt*";
// 
// Macro20
// 
this.Macro20Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro20Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro20Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro20Button.Location = new System.Drawing.Point(327, 90);
this.Macro20Button.Name = "Macro20";
this.Macro20Button.Size = new System.Drawing.Size(75, 23);
this.Macro20Button.TabIndex = 19;
this.Macro20Button.Text = "Cmd 20";
this.toolTip.SetToolTip(this.Macro20Button, "Right Click for options");
this.Macro20Button.UseVisualStyleBackColor = false;
this.Macro20Button.Click += new System.EventHandler(this.Macro20_Click);
// 
// contextMenuStripSettings
// 
this.contextMenuStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsToolStripMenuItem});
this.contextMenuStripSettings.Name = "contextMenuStripSettings";
this.contextMenuStripSettings.Size = new System.Drawing.Size(157, 26);
// 
// loadSettingsToolStripMenuItem
// 
this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
this.loadSettingsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
this.loadSettingsToolStripMenuItem.Text = "Load Settings";
this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
// 
// Macro19
// 
this.Macro19Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro19Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro19Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro19Button.Location = new System.Drawing.Point(246, 90);
this.Macro19Button.Name = "Macro19";
this.Macro19Button.Size = new System.Drawing.Size(75, 23);
this.Macro19Button.TabIndex = 18;
this.Macro19Button.Text = "Cmd 19";
this.toolTip.SetToolTip(this.Macro19Button, "Right Click for options");
this.Macro19Button.UseVisualStyleBackColor = false;
this.Macro19Button.Click += new System.EventHandler(this.Macro19_Click);
// 
// Macro18
// 
this.Macro18Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro18Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro18Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro18Button.Location = new System.Drawing.Point(165, 90);
this.Macro18Button.Name = "Macro18";
this.Macro18Button.Size = new System.Drawing.Size(75, 23);
this.Macro18Button.TabIndex = 17;
this.Macro18Button.Text = "Cmd 18";
this.toolTip.SetToolTip(this.Macro18Button, "Right Click for options");
this.Macro18Button.UseVisualStyleBackColor = false;
this.Macro18Button.Click += new System.EventHandler(this.Macro18_Click);
// 
// Macro17
// 
this.Macro17Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro17Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro17Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro17Button.Location = new System.Drawing.Point(84, 90);
this.Macro17Button.Name = "Macro17";
this.Macro17Button.Size = new System.Drawing.Size(75, 23);
this.Macro17Button.TabIndex = 16;
this.Macro17Button.Text = "Cmd 17";
this.toolTip.SetToolTip(this.Macro17Button, "Right Click for options");
this.Macro17Button.UseVisualStyleBackColor = false;
this.Macro17Button.Click += new System.EventHandler(this.Macro17_Click);
// 
// Macro16
// 
this.Macro16Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro16Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro16Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro16Button.Location = new System.Drawing.Point(3, 90);
this.Macro16Button.Name = "Macro16";
this.Macro16Button.Size = new System.Drawing.Size(75, 23);
this.Macro16Button.TabIndex = 15;
this.Macro16Button.Text = "Cmd 16";
this.toolTip.SetToolTip(this.Macro16Button, "Right Click for options");
this.Macro16Button.UseVisualStyleBackColor = false;
this.Macro16Button.Click += new System.EventHandler(this.Macro16_Click);
// 
// Macro15
// 
this.Macro15Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro15Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro15Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro15Button.Location = new System.Drawing.Point(327, 61);
this.Macro15Button.Name = "Macro15";
this.Macro15Button.Size = new System.Drawing.Size(75, 23);
this.Macro15Button.TabIndex = 14;
this.Macro15Button.Text = "Cmd 15";
this.toolTip.SetToolTip(this.Macro15Button, "Right Click for options");
this.Macro15Button.UseVisualStyleBackColor = false;
this.Macro15Button.Click += new System.EventHandler(this.Macro15_Click);
// 
// Macro14
// 
this.Macro14Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro14Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro14Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro14Button.Location = new System.Drawing.Point(246, 61);
this.Macro14Button.Name = "Macro14";
this.Macro14Button.Size = new System.Drawing.Size(75, 23);
this.Macro14Button.TabIndex = 13;
this.Macro14Button.Text = "Cmd 14";
this.toolTip.SetToolTip(this.Macro14Button, "Right Click for options");
this.Macro14Button.UseVisualStyleBackColor = false;
this.Macro14Button.Click += new System.EventHandler(this.Macro14_Click);
// 
// Macro13
// 
this.Macro13Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro13Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro13Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro13Button.Location = new System.Drawing.Point(165, 61);
this.Macro13Button.Name = "Macro13";
this.Macro13Button.Size = new System.Drawing.Size(75, 23);
this.Macro13Button.TabIndex = 12;
this.Macro13Button.Text = "Cmd 13";
this.toolTip.SetToolTip(this.Macro13Button, "Right Click for options");
this.Macro13Button.UseVisualStyleBackColor = false;
this.Macro13Button.Click += new System.EventHandler(this.Macro13_Click);
// 
// Macro4
// 
this.Macro4Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro4Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro4Button.Location = new System.Drawing.Point(246, 3);
this.Macro4Button.Name = "Macro4";
this.Macro4Button.Size = new System.Drawing.Size(75, 23);
this.Macro4Button.TabIndex = 3;
this.Macro4Button.Text = "Cmd 4";
this.toolTip.SetToolTip(this.Macro4Button, "Right Click for options");
this.Macro4Button.UseVisualStyleBackColor = false;
this.Macro4Button.Click += new System.EventHandler(this.Macro4_Click);
// 
// Macro8
// 
this.Macro8Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro8Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro8Button.Location = new System.Drawing.Point(165, 32);
this.Macro8Button.Name = "Macro8";
this.Macro8Button.Size = new System.Drawing.Size(75, 23);
this.Macro8Button.TabIndex = 7;
this.Macro8Button.Text = "Cmd 8";
this.toolTip.SetToolTip(this.Macro8Button, "Right Click for options");
this.Macro8Button.UseVisualStyleBackColor = false;
this.Macro8Button.Click += new System.EventHandler(this.Macro8_Click);
// 
// Macro12
// 
this.Macro12Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro12Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro12Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro12Button.Location = new System.Drawing.Point(84, 61);
this.Macro12Button.Name = "Macro12";
this.Macro12Button.Size = new System.Drawing.Size(75, 23);
this.Macro12Button.TabIndex = 11;
this.Macro12Button.Text = "Cmd 12";
this.toolTip.SetToolTip(this.Macro12Button, "Right Click for options");
this.Macro12Button.UseVisualStyleBackColor = false;
this.Macro12Button.Click += new System.EventHandler(this.Macro12_Click);
// 
// Macro11
// 
this.Macro11Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro11Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro11Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro11Button.Location = new System.Drawing.Point(3, 61);
this.Macro11Button.Name = "Macro11";
this.Macro11Button.Size = new System.Drawing.Size(75, 23);
this.Macro11Button.TabIndex = 10;
this.Macro11Button.Text = "Cmd 11";
this.toolTip.SetToolTip(this.Macro11Button, "Right Click for options");
this.Macro11Button.UseVisualStyleBackColor = false;
this.Macro11Button.Click += new System.EventHandler(this.Macro11_Click);
// 
// Macro10
// 
this.Macro10Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro10Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro10Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro10Button.Location = new System.Drawing.Point(327, 32);
this.Macro10Button.Name = "Macro10";
this.Macro10Button.Size = new System.Drawing.Size(75, 23);
this.Macro10Button.TabIndex = 9;
this.Macro10Button.Text = "Cmd 10";
this.toolTip.SetToolTip(this.Macro10Button, "Right Click for options");
this.Macro10Button.UseVisualStyleBackColor = false;
this.Macro10Button.Click += new System.EventHandler(this.Macro10_Click);
// 
// Macro9
// 
this.Macro9Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro9Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro9Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro9Button.Location = new System.Drawing.Point(246, 32);
this.Macro9Button.Name = "Macro9";
this.Macro9Button.Size = new System.Drawing.Size(75, 23);
this.Macro9Button.TabIndex = 8;
this.Macro9Button.Text = "Cmd 9";
this.toolTip.SetToolTip(this.Macro9Button, "Right Click for options");
this.Macro9Button.UseVisualStyleBackColor = false;
this.Macro9Button.Click += new System.EventHandler(this.Macro9_Click);
// 
// Macro5
// 
this.Macro5Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro5Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro5Button.Location = new System.Drawing.Point(327, 3);
this.Macro5Button.Name = "Macro5";
this.Macro5Button.Size = new System.Drawing.Size(75, 23);
this.Macro5Button.TabIndex = 4;
this.Macro5Button.Text = "Cmd 5";
this.toolTip.SetToolTip(this.Macro5Button, "Right Click for options");
this.Macro5Button.UseVisualStyleBackColor = false;
this.Macro5Button.Click += new System.EventHandler(this.Macro5_Click);
// 
// Macro6
// 
this.Macro6Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro6Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro6Button.Location = new System.Drawing.Point(3, 32);
this.Macro6Button.Name = "Macro6";
this.Macro6Button.Size = new System.Drawing.Size(75, 23);
this.Macro6Button.TabIndex = 5;
this.Macro6Button.Text = "Cmd 6";
this.toolTip.SetToolTip(this.Macro6Button, "Right Click for options");
this.Macro6Button.UseVisualStyleBackColor = false;
this.Macro6Button.Click += new System.EventHandler(this.Macro6_Click);
// 
// Macro7
// 
this.Macro7Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro7Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro7Button.Location = new System.Drawing.Point(84, 32);
this.Macro7Button.Name = "Macro7";
this.Macro7Button.Size = new System.Drawing.Size(75, 23);
this.Macro7Button.TabIndex = 6;
this.Macro7Button.Text = "Cmd 7";
this.toolTip.SetToolTip(this.Macro7Button, "Right Click for options");
this.Macro7Button.UseVisualStyleBackColor = false;
this.Macro7Button.Click += new System.EventHandler(this.Macro7_Click);
// 
// Macro3
// 
this.Macro3Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro3Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro3Button.Location = new System.Drawing.Point(165, 3);
this.Macro3Button.Name = "Macro3";
this.Macro3Button.Size = new System.Drawing.Size(75, 23);
this.Macro3Button.TabIndex = 2;
this.Macro3Button.Text = "Cmd 3";
this.toolTip.SetToolTip(this.Macro3Button, "Right Click for options");
this.Macro3Button.UseVisualStyleBackColor = false;
this.Macro3Button.Click += new System.EventHandler(this.Macro3_Click);
// 
// Macro2
// 
this.Macro2Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro2Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro2Button.Location = new System.Drawing.Point(84, 3);
this.Macro2Button.Name = "Macro2";
this.Macro2Button.Size = new System.Drawing.Size(75, 23);
this.Macro2Button.TabIndex = 1;
this.Macro2Button.Text = "Cmd 2";
this.toolTip.SetToolTip(this.Macro2Button, "Right Click for options");
this.Macro2Button.UseVisualStyleBackColor = false;
this.Macro2Button.Click += new System.EventHandler(this.Macro2_Click);
// 
// Macro1
// 
this.Macro1Button.BackColor = System.Drawing.Color.Gainsboro;
this.Macro1Button.ContextMenuStrip = this.contextMenuStripSettings;
this.Macro1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
this.Macro1Button.Location = new System.Drawing.Point(3, 3);
this.Macro1Button.Name = "Macro1";
this.Macro1Button.Size = new System.Drawing.Size(75, 23);
this.Macro1Button.TabIndex = 0;
this.Macro1Button.Text = "Cmd 1";
this.toolTip.SetToolTip(this.Macro1Button, "Right Click for options");
this.Macro1Button.UseVisualStyleBackColor = false;
this.Macro1Button.Click += new System.EventHandler(this.Macro1_Click);
// 
// flowLayoutPanel2
// 
this.buttonFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.buttonFlowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.buttonFlowPanel.Controls.Add(this.Macro1Button);
this.buttonFlowPanel.Controls.Add(this.Macro2Button);
this.buttonFlowPanel.Controls.Add(this.Macro3Button);
this.buttonFlowPanel.Controls.Add(this.Macro4Button);
this.buttonFlowPanel.Controls.Add(this.Macro5Button);
this.buttonFlowPanel.Controls.Add(this.Macro6Button);
this.buttonFlowPanel.Controls.Add(this.Macro7Button);
this.buttonFlowPanel.Controls.Add(this.Macro8Button);
this.buttonFlowPanel.Controls.Add(this.Macro9Button);
this.buttonFlowPanel.Controls.Add(this.Macro10Button);
this.buttonFlowPanel.Controls.Add(this.Macro11Button);
this.buttonFlowPanel.Controls.Add(this.Macro12Button);
this.buttonFlowPanel.Controls.Add(this.Macro13Button);
this.buttonFlowPanel.Controls.Add(this.Macro14Button);
this.buttonFlowPanel.Controls.Add(this.Macro15Button);
this.buttonFlowPanel.Controls.Add(this.Macro16Button);
this.buttonFlowPanel.Controls.Add(this.Macro17Button);
this.buttonFlowPanel.Controls.Add(this.Macro18Button);
this.buttonFlowPanel.Controls.Add(this.Macro19Button);
this.buttonFlowPanel.Controls.Add(this.Macro20Button);
this.buttonFlowPanel.Location = new System.Drawing.Point(4, 11);
this.buttonFlowPanel.Name = "flowLayoutPanel2";
this.buttonFlowPanel.Size = new System.Drawing.Size(409, 121);
this.buttonFlowPanel.TabIndex = 20;
this.toolTip.SetToolTip(this.buttonFlowPanel, "Right Click for options");
// 
// panel2
// 
this.mainPanel.Controls.Add(this.buttonFlowPanel);
this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.mainPanel.Location = new System.Drawing.Point(0, 0);
this.mainPanel.Name = "panel2";
this.mainPanel.Size = new System.Drawing.Size(418, 144);
this.mainPanel.TabIndex = 21;
// 
// MacroForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.Black;
this.ClientSize = new System.Drawing.Size(418, 144);
this.ContextMenuStrip = this.contextMenuStripSettings;
this.Controls.Add(this.mainPanel);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MaximumSize = new System.Drawing.Size(1112, 531);
this.MinimumSize = new System.Drawing.Size(107, 93);
this.Name = "Macro";
this.Text = "LorneVex Macro";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MacroForm_FormClosing);
this.Load += new System.EventHandler(this.MacroForm_Load);
this.Shown += new System.EventHandler(this.MacroForm_Shown);
this.contextMenuStripSettings.ResumeLayout(false);
this.buttonFlowPanel.ResumeLayout(false);
this.mainPanel.ResumeLayout(false);
this.ResumeLayout(false);

		}
	}
}
