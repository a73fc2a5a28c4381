/*
 * Shows the lookup result for the terminal's last callsign in a fixed grid of caption and value
 * labels. When the form is first shown, it reads the stored credentials. Login then obtains an API
 * key from a web service, but only if the terminal does not already hold one, and hands off to
 * LookupCallsign. LookupCallsign fetches an XML reply, parses it through a DataSet and copies
 * columns of the first row into the value labels. The key is stored on the TerminalForm, so it is
 * shared across instances of this form. Every failure path shows a message box and closes the
 * form, and closing saves the window position and notifies the terminal.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Xml;

namespace RadioControl
{
	public class QrzForm : System.Windows.Forms.Form
	{
		private Color primaryColor;
		private Color secondaryColor;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label valueLabelRow12;
		private System.Windows.Forms.Label valueLabelRow11;
		private System.Windows.Forms.Label valueLabelRow10;
		private System.Windows.Forms.Label valueLabelRow9;
		private System.Windows.Forms.Label valueLabelRow8;
		private System.Windows.Forms.Label valueLabelRow7;
		private System.Windows.Forms.Label valueLabelRow6;
		private System.Windows.Forms.Label valueLabelRow5;
		private System.Windows.Forms.Label valueLabelRow2;
		private System.Windows.Forms.Label captionLabelRow11;
		private System.Windows.Forms.Label captionLabelRow12;
		private System.Windows.Forms.Label captionLabelRow2;
		private System.Windows.Forms.Label captionLabelRow5;
		private System.Windows.Forms.Label captionLabelRow7;
		private System.Windows.Forms.Label captionLabelRow8;
		private System.Windows.Forms.Label captionLabelRow9;
		private System.Windows.Forms.Label captionLabelRow6;
		private System.Windows.Forms.Label captionLabelRow10;
		private System.Windows.Forms.Label valueLabelRow1;
		private System.Windows.Forms.Label valueLabelRow4;
		private System.Windows.Forms.Label valueLabelRow3;
		private System.Windows.Forms.Label captionLabelRow3;
		private System.Windows.Forms.Label captionLabelRow1;
		private System.Net.WebClient webClient;
		private System.Windows.Forms.Panel skinPanel;
		private System.Windows.Forms.Button closeButton;
		private string userId = "";
		private string password = "";
		/// <summary>
		/// Owner passed to the constructor. It provides LastCallsign and ApiKey and is dereferenced
		/// without a null check in QrzForm_Shown and QrzForm_FormClosing.
		/// </summary>
		private TerminalForm terminalForm = null;
		private System.ComponentModel.IContainer components = null;

		public QrzForm(TerminalForm terminal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			terminalForm = terminal;
		}
		/// <summary>
		/// Restores the position that QrzForm_FormClosing saved. This runs before the form is first
		/// displayed.
		/// </summary>
		private void QrzForm_Load(object sender, System.EventArgs e)
		{
			int xPos = ElmeLix.Properties.Settings.Default.QRZFormXPosition;
			int yPos = ElmeLix.Properties.Settings.Default.QRZFormYPosition;
			Point p = new Point(xPos, yPos);
			this.Location = p;
		}
		/// <summary>
		/// Runs once the form is visible. Each Close here still raises FormClosing, which saves the
		/// position and notifies the terminal.
		/// </summary>
		private void QrzForm_Shown(object sender, System.EventArgs e)
		{
			Color[] colours = new Color[4];
			colours = SkinPalette.GetSkinColors(skinPanel);
			primaryColor = colours[0];
			secondaryColor = colours[1];

			userId = ElmeLix.Properties.Settings.Default.QRZUserID;
			password = ElmeLix.Properties.Settings.Default.QRZPassword;
			
			// Both settings are required. If either is null or empty, the form stops before any
			// network request.
			if (string.IsNullOrEmpty(userId) ||
				string.IsNullOrEmpty(password))
			{
				MessageBox.Show(EmbeddedStrings.ReadString(116670));
				this.Close();
				return;
			}
			if( terminalForm.LastCallsign == "" )
			{
				DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(116970));
				this.Close();
			}
			else
				Login();
		}
		/// <summary>
		/// Exceptions thrown inside LookupCallsign also land in this catch, because LookupCallsign
		/// is called inside the try.
		/// </summary>
		private void Login()
		{
			using (WebClient client = new WebClient())
			{
				try
				{
					// An empty key means no earlier login, or a key that LookupCallsign cleared
					// after an error, so the credentials are sent again.
					if (terminalForm.ApiKey == "")
					{
						string response = client.DownloadString(
									EmbeddedStrings.ReadString(117136) + Uri.EscapeDataString(userId)
									+ EmbeddedStrings.ReadString(117213) + Uri.EscapeDataString(password));
						StringReader reader = new StringReader(response);
						DataSet dataSet = new DataSet();
						DataTable table = new DataTable();

						// Ignoring DTDs and setting the resolver to null stops the reader from
						// fetching external entities named in the reply.
						XmlReadMode readMode = dataSet.ReadXml(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
						table = dataSet.Tables[EmbeddedStrings.ReadString(99544)];

						DataColumnCollection columns = table.Columns;

						// A present key column marks a successful login. Otherwise the same table
						// is expected to carry an error column instead.
						if (columns.Contains(EmbeddedStrings.ReadString(50124)))
						{
							terminalForm.ApiKey = table.Rows[0][EmbeddedStrings.ReadString(50124)].ToString();
							LookupCallsign();
						}
						else
						{
							table = dataSet.Tables[EmbeddedStrings.ReadString(99544)];
							string errorText = table.Rows[0][EmbeddedStrings.ReadString(117234)].ToString();
							MessageBox.Show(EmbeddedStrings.ReadString(117245) + errorText);
							this.Close();
						}
					}
					else
						LookupCallsign();
				}
				catch(Exception)
				{
					// A missing table, or Rows[0] on an empty table, also throws and ends here.
					// Malformed replies therefore produce this generic message.
					DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(117304));
					this.Close();
				}
			}
		}
		/// <summary>
		/// Each label is set only when its column is present. For fields absent from the reply, a
		/// label keeps its current text, which is empty on a new form.
		/// </summary>
		private void LookupCallsign()
		{
			WebClient client = new WebClient();
			try
			{
				string response = client.DownloadString(
					EmbeddedStrings.ReadString(117450) + terminalForm.ApiKey + EmbeddedStrings.ReadString(117527)
					+ terminalForm.LastCallsign);
				StringReader reader = new StringReader(response);
				DataSet dataSet = new DataSet();
				DataTable table = new DataTable();

				XmlReadMode readMode = dataSet.ReadXml(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
				table = dataSet.Tables[EmbeddedStrings.ReadString(117548)];
				// A null table means the reply has no result section, so the else branch reads the
				// error section instead.
				if (table != null)
				{
					DataColumnCollection columns = table.Columns;

					if (columns.Contains(EmbeddedStrings.ReadString(117565)))
						valueLabelRow1.Text = table.Rows[0][EmbeddedStrings.ReadString(117565)].ToString();
					// Row 2 joins two columns, with a separator string appended after the first.
					// If only the second column exists, it is appended to whatever the label
					// already holds.
					if (columns.Contains(EmbeddedStrings.ReadString(117574)))
						valueLabelRow2.Text = table.Rows[0][EmbeddedStrings.ReadString(117574)].ToString() + EmbeddedStrings.ReadString(17674);
					if (columns.Contains(EmbeddedStrings.ReadString(14528)))
						valueLabelRow2.Text = valueLabelRow2.Text +
							table.Rows[0][EmbeddedStrings.ReadString(14528)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117585)))
						valueLabelRow3.Text = table.Rows[0][EmbeddedStrings.ReadString(117585)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117596)))
						valueLabelRow4.Text = table.Rows[0][EmbeddedStrings.ReadString(117596)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117607)))
						valueLabelRow5.Text = table.Rows[0][EmbeddedStrings.ReadString(117607)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117618)))
						valueLabelRow6.Text = table.Rows[0][EmbeddedStrings.ReadString(117618)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117625)))
						valueLabelRow7.Text = table.Rows[0][EmbeddedStrings.ReadString(117625)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117640)))
						valueLabelRow10.Text = table.Rows[0][EmbeddedStrings.ReadString(117640)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117649)))
						valueLabelRow8.Text = table.Rows[0][EmbeddedStrings.ReadString(117649)].ToString();
					if (columns.Contains(EmbeddedStrings.ReadString(117656)))
						valueLabelRow9.Text = table.Rows[0][EmbeddedStrings.ReadString(117656)].ToString();
					// Rows 12 and 11 show one of two fixed strings, depending on whether the
					// column equals a single comparison value. Any other value, including empty,
					// selects the second string.
					if (columns.Contains(EmbeddedStrings.ReadString(117663)))
					{
						if (table.Rows[0][EmbeddedStrings.ReadString(117663)].ToString() == EmbeddedStrings.ReadString(17677))
							valueLabelRow12.Text = EmbeddedStrings.ReadString(42332);
						else
							valueLabelRow12.Text = EmbeddedStrings.ReadString(43799);
					}
					if (columns.Contains(EmbeddedStrings.ReadString(117672)))
					{
						if (table.Rows[0][EmbeddedStrings.ReadString(117672)].ToString() == EmbeddedStrings.ReadString(17677))
							valueLabelRow11.Text = EmbeddedStrings.ReadString(42332);
						else
							valueLabelRow11.Text = EmbeddedStrings.ReadString(43799);
					}
				}
				else
				{
					table = dataSet.Tables[EmbeddedStrings.ReadString(99544)];
					string errorText = table.Rows[0][EmbeddedStrings.ReadString(117234)].ToString();
					DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(117245) + errorText);
					// When the error text contains the given marker, the key is cleared. This
					// forces the next Login to request a new key instead of reusing this one.
					if (errorText.Contains(EmbeddedStrings.ReadString(117681)))
					{
						terminalForm.ApiKey = "";
					}
					this.Close();
				}
			}
			finally
			{
				// This method uses no using block, so the client is disposed here. Dispose runs
				// even when the download or the parse throws.
				if (client != null) ((IDisposable)client).Dispose();
			}
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void QrzForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A minimized window reports an off-screen Location, so restoring it first keeps an
			// unusable position from being saved.
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
			ElmeLix.Properties.Settings.Default.QRZFormXPosition = Location.X;
			ElmeLix.Properties.Settings.Default.QRZFormYPosition = Location.Y;
			ElmeLix.Properties.Settings.Default.Save();
			// Tells the terminal this instance is gone. It runs on every close path, including the
			// early closes in QrzForm_Shown.
			terminalForm.OnQrzClosed();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QrzForm));
			this.infoPanel = new System.Windows.Forms.Panel();
			this.closeButton = new System.Windows.Forms.Button();
			this.titleLabel = new System.Windows.Forms.Label();
			this.valueLabelRow12 = new System.Windows.Forms.Label();
			this.valueLabelRow11 = new System.Windows.Forms.Label();
			this.valueLabelRow10 = new System.Windows.Forms.Label();
			this.valueLabelRow9 = new System.Windows.Forms.Label();
			this.valueLabelRow8 = new System.Windows.Forms.Label();
			this.valueLabelRow7 = new System.Windows.Forms.Label();
			this.valueLabelRow6 = new System.Windows.Forms.Label();
			this.valueLabelRow5 = new System.Windows.Forms.Label();
			this.valueLabelRow2 = new System.Windows.Forms.Label();
			this.captionLabelRow11 = new System.Windows.Forms.Label();
			this.captionLabelRow12 = new System.Windows.Forms.Label();
			this.captionLabelRow2 = new System.Windows.Forms.Label();
			this.captionLabelRow5 = new System.Windows.Forms.Label();
			this.captionLabelRow7 = new System.Windows.Forms.Label();
			this.captionLabelRow8 = new System.Windows.Forms.Label();
			this.captionLabelRow9 = new System.Windows.Forms.Label();
			this.captionLabelRow6 = new System.Windows.Forms.Label();
			this.captionLabelRow10 = new System.Windows.Forms.Label();
			this.valueLabelRow1 = new System.Windows.Forms.Label();
			this.valueLabelRow4 = new System.Windows.Forms.Label();
			this.valueLabelRow3 = new System.Windows.Forms.Label();
			this.captionLabelRow3 = new System.Windows.Forms.Label();
			this.captionLabelRow1 = new System.Windows.Forms.Label();
			this.webClient = new System.Net.WebClient();
			this.skinPanel = new System.Windows.Forms.Panel();
			this.infoPanel.SuspendLayout();
			this.skinPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoPanel
			// 
			this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.infoPanel.Controls.Add(this.closeButton);
			this.infoPanel.Controls.Add(this.titleLabel);
			this.infoPanel.Controls.Add(this.valueLabelRow12);
			this.infoPanel.Controls.Add(this.valueLabelRow11);
			this.infoPanel.Controls.Add(this.valueLabelRow10);
			this.infoPanel.Controls.Add(this.valueLabelRow9);
			this.infoPanel.Controls.Add(this.valueLabelRow8);
			this.infoPanel.Controls.Add(this.valueLabelRow7);
			this.infoPanel.Controls.Add(this.valueLabelRow6);
			this.infoPanel.Controls.Add(this.valueLabelRow5);
			this.infoPanel.Controls.Add(this.valueLabelRow2);
			this.infoPanel.Controls.Add(this.captionLabelRow11);
			this.infoPanel.Controls.Add(this.captionLabelRow12);
			this.infoPanel.Controls.Add(this.captionLabelRow2);
			this.infoPanel.Controls.Add(this.captionLabelRow5);
			this.infoPanel.Controls.Add(this.captionLabelRow7);
			this.infoPanel.Controls.Add(this.captionLabelRow8);
			this.infoPanel.Controls.Add(this.captionLabelRow9);
			this.infoPanel.Controls.Add(this.captionLabelRow6);
			this.infoPanel.Controls.Add(this.captionLabelRow10);
			this.infoPanel.Controls.Add(this.valueLabelRow1);
			this.infoPanel.Controls.Add(this.valueLabelRow4);
			this.infoPanel.Controls.Add(this.valueLabelRow3);
			this.infoPanel.Controls.Add(this.captionLabelRow3);
			this.infoPanel.Controls.Add(this.captionLabelRow1);
			this.infoPanel.Location = new System.Drawing.Point(7, 7);
			this.infoPanel.Name = EmbeddedStrings.ReadString(873);
			this.infoPanel.Size = new System.Drawing.Size(363, 262);
			this.infoPanel.TabIndex = 26;
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Gainsboro;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.closeButton.Location = new System.Drawing.Point(296, 219);
			this.closeButton.Name = EmbeddedStrings.ReadString(4908);
			this.closeButton.Size = new System.Drawing.Size(47, 23);
			this.closeButton.TabIndex = 25;
			this.closeButton.Text = EmbeddedStrings.ReadString(11184);
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.Gold;
			this.titleLabel.Location = new System.Drawing.Point(16, 7);
			this.titleLabel.Name = EmbeddedStrings.ReadString(28560);
			this.titleLabel.Size = new System.Drawing.Size(95, 16);
			this.titleLabel.TabIndex = 24;
			this.titleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.titleLabel.Text = EmbeddedStrings.ReadString(117688);
			// 
			// valueLabelRow12
			// 
			this.valueLabelRow12.AutoSize = true;
			this.valueLabelRow12.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow12.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow12.Location = new System.Drawing.Point(82, 224);
			this.valueLabelRow12.Name = EmbeddedStrings.ReadString(117711);
			this.valueLabelRow12.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow12.TabIndex = 23;
			// 
			// valueLabelRow11
			// 
			this.valueLabelRow11.AutoSize = true;
			this.valueLabelRow11.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow11.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow11.Location = new System.Drawing.Point(82, 207);
			this.valueLabelRow11.Name = EmbeddedStrings.ReadString(117726);
			this.valueLabelRow11.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow11.TabIndex = 22;
			// 
			// valueLabelRow10
			// 
			this.valueLabelRow10.AutoSize = true;
			this.valueLabelRow10.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow10.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow10.Location = new System.Drawing.Point(82, 190);
			this.valueLabelRow10.Name = EmbeddedStrings.ReadString(117741);
			this.valueLabelRow10.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow10.TabIndex = 21;
			// 
			// valueLabelRow9
			// 
			this.valueLabelRow9.AutoSize = true;
			this.valueLabelRow9.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow9.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow9.Location = new System.Drawing.Point(82, 173);
			this.valueLabelRow9.Name = EmbeddedStrings.ReadString(117756);
			this.valueLabelRow9.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow9.TabIndex = 20;
			// 
			// valueLabelRow8
			// 
			this.valueLabelRow8.AutoSize = true;
			this.valueLabelRow8.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow8.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow8.Location = new System.Drawing.Point(82, 156);
			this.valueLabelRow8.Name = EmbeddedStrings.ReadString(117781);
			this.valueLabelRow8.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow8.TabIndex = 19;
			// 
			// valueLabelRow7
			// 
			this.valueLabelRow7.AutoSize = true;
			this.valueLabelRow7.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow7.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow7.Location = new System.Drawing.Point(82, 139);
			this.valueLabelRow7.Name = EmbeddedStrings.ReadString(117804);
			this.valueLabelRow7.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow7.TabIndex = 18;
			// 
			// valueLabelRow6
			// 
			this.valueLabelRow6.AutoSize = true;
			this.valueLabelRow6.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow6.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow6.Location = new System.Drawing.Point(82, 122);
			this.valueLabelRow6.Name = EmbeddedStrings.ReadString(117825);
			this.valueLabelRow6.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow6.TabIndex = 17;
			// 
			// valueLabelRow5
			// 
			this.valueLabelRow5.AutoSize = true;
			this.valueLabelRow5.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow5.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow5.Location = new System.Drawing.Point(82, 105);
			this.valueLabelRow5.Name = EmbeddedStrings.ReadString(117838);
			this.valueLabelRow5.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow5.TabIndex = 16;
			// 
			// valueLabelRow2
			// 
			this.valueLabelRow2.AutoSize = true;
			this.valueLabelRow2.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow2.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow2.Location = new System.Drawing.Point(82, 54);
			this.valueLabelRow2.Name = EmbeddedStrings.ReadString(117855);
			this.valueLabelRow2.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow2.TabIndex = 15;
			// 
			// captionLabelRow11
			// 
			this.captionLabelRow11.AutoSize = true;
			this.captionLabelRow11.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow11.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow11.Location = new System.Drawing.Point(24, 207);
			this.captionLabelRow11.Name = EmbeddedStrings.ReadString(9141);
			this.captionLabelRow11.Size = new System.Drawing.Size(47, 13);
			this.captionLabelRow11.TabIndex = 14;
			this.captionLabelRow11.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow11.Text = EmbeddedStrings.ReadString(117870);
			// 
			// captionLabelRow12
			// 
			this.captionLabelRow12.AutoSize = true;
			this.captionLabelRow12.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow12.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow12.Location = new System.Drawing.Point(29, 224);
			this.captionLabelRow12.Name = EmbeddedStrings.ReadString(9415);
			this.captionLabelRow12.Size = new System.Drawing.Size(42, 13);
			this.captionLabelRow12.TabIndex = 13;
			this.captionLabelRow12.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow12.Text = EmbeddedStrings.ReadString(117881);
			// 
			// captionLabelRow2
			// 
			this.captionLabelRow2.AutoSize = true;
			this.captionLabelRow2.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow2.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow2.Location = new System.Drawing.Point(28, 54);
			this.captionLabelRow2.Name = EmbeddedStrings.ReadString(8855);
			this.captionLabelRow2.Size = new System.Drawing.Size(43, 13);
			this.captionLabelRow2.TabIndex = 12;
			this.captionLabelRow2.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow2.Text = EmbeddedStrings.ReadString(117892);
			// 
			// captionLabelRow5
			// 
			this.captionLabelRow5.AutoSize = true;
			this.captionLabelRow5.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow5.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow5.Location = new System.Drawing.Point(31, 105);
			this.captionLabelRow5.Name = EmbeddedStrings.ReadString(8592);
			this.captionLabelRow5.Size = new System.Drawing.Size(41, 13);
			this.captionLabelRow5.TabIndex = 11;
			this.captionLabelRow5.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow5.Text = EmbeddedStrings.ReadString(117903);
			// 
			// captionLabelRow7
			// 
			this.captionLabelRow7.AutoSize = true;
			this.captionLabelRow7.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow7.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow7.Location = new System.Drawing.Point(20, 139);
			this.captionLabelRow7.Name = EmbeddedStrings.ReadString(4772);
			this.captionLabelRow7.Size = new System.Drawing.Size(54, 13);
			this.captionLabelRow7.TabIndex = 10;
			this.captionLabelRow7.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow7.Text = EmbeddedStrings.ReadString(117916);
			// 
			// captionLabelRow8
			// 
			this.captionLabelRow8.AutoSize = true;
			this.captionLabelRow8.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow8.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow8.Location = new System.Drawing.Point(18, 156);
			this.captionLabelRow8.Name = EmbeddedStrings.ReadString(4730);
			this.captionLabelRow8.Size = new System.Drawing.Size(57, 13);
			this.captionLabelRow8.TabIndex = 9;
			this.captionLabelRow8.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow8.Text = EmbeddedStrings.ReadString(117933);
			// 
			// captionLabelRow9
			// 
			this.captionLabelRow9.AutoSize = true;
			this.captionLabelRow9.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow9.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow9.Location = new System.Drawing.Point(9, 173);
			this.captionLabelRow9.Name = EmbeddedStrings.ReadString(4607);
			this.captionLabelRow9.Size = new System.Drawing.Size(67, 13);
			this.captionLabelRow9.TabIndex = 8;
			this.captionLabelRow9.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow9.Text = EmbeddedStrings.ReadString(117952);
			// 
			// captionLabelRow6
			// 
			this.captionLabelRow6.AutoSize = true;
			this.captionLabelRow6.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow6.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow6.Location = new System.Drawing.Point(39, 122);
			this.captionLabelRow6.Name = EmbeddedStrings.ReadString(4513);
			this.captionLabelRow6.Size = new System.Drawing.Size(31, 13);
			this.captionLabelRow6.TabIndex = 7;
			this.captionLabelRow6.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow6.Text = EmbeddedStrings.ReadString(117973);
			// 
			// captionLabelRow10
			// 
			this.captionLabelRow10.AutoSize = true;
			this.captionLabelRow10.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow10.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow10.Location = new System.Drawing.Point(37, 190);
			this.captionLabelRow10.Name = EmbeddedStrings.ReadString(4390);
			this.captionLabelRow10.Size = new System.Drawing.Size(34, 13);
			this.captionLabelRow10.TabIndex = 6;
			this.captionLabelRow10.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow10.Text = EmbeddedStrings.ReadString(117982);
			// 
			// valueLabelRow1
			// 
			this.valueLabelRow1.AutoSize = true;
			this.valueLabelRow1.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow1.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow1.Location = new System.Drawing.Point(82, 37);
			this.valueLabelRow1.Name = EmbeddedStrings.ReadString(117993);
			this.valueLabelRow1.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow1.TabIndex = 5;
			// 
			// valueLabelRow4
			// 
			this.valueLabelRow4.AutoSize = true;
			this.valueLabelRow4.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow4.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow4.Location = new System.Drawing.Point(82, 88);
			this.valueLabelRow4.Name = EmbeddedStrings.ReadString(118016);
			this.valueLabelRow4.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow4.TabIndex = 4;
			// 
			// valueLabelRow3
			// 
			this.valueLabelRow3.AutoSize = true;
			this.valueLabelRow3.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabelRow3.ForeColor = System.Drawing.SystemColors.Control;
			this.valueLabelRow3.Location = new System.Drawing.Point(82, 71);
			this.valueLabelRow3.Name = EmbeddedStrings.ReadString(118039);
			this.valueLabelRow3.Size = new System.Drawing.Size(0, 13);
			this.valueLabelRow3.TabIndex = 3;
			// 
			// captionLabelRow3
			// 
			this.captionLabelRow3.AutoSize = true;
			this.captionLabelRow3.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow3.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow3.Location = new System.Drawing.Point(18, 71);
			this.captionLabelRow3.Name = EmbeddedStrings.ReadString(4296);
			this.captionLabelRow3.Size = new System.Drawing.Size(56, 13);
			this.captionLabelRow3.TabIndex = 2;
			this.captionLabelRow3.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow3.Text = EmbeddedStrings.ReadString(118062);
			// 
			// captionLabelRow1
			// 
			this.captionLabelRow1.AutoSize = true;
			this.captionLabelRow1.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabelRow1.ForeColor = System.Drawing.Color.Gold;
			this.captionLabelRow1.Location = new System.Drawing.Point(15, 37);
			this.captionLabelRow1.Name = EmbeddedStrings.ReadString(2506);
			this.captionLabelRow1.Size = new System.Drawing.Size(61, 13);
			this.captionLabelRow1.TabIndex = 0;
			this.captionLabelRow1.Tag = EmbeddedStrings.ReadString(2410);
			this.captionLabelRow1.Text = EmbeddedStrings.ReadString(118079);
			// 
			// webClient
			// 
			this.webClient.BaseAddress = "";
			this.webClient.CachePolicy = null;
			this.webClient.Credentials = null;
			this.webClient.Encoding = ((System.Text.Encoding)(resources.GetObject(EmbeddedStrings.ReadString(118100)))) ?? this.webClient.Encoding;
			this.webClient.Headers = ((System.Net.WebHeaderCollection)(resources.GetObject(EmbeddedStrings.ReadString(118139))));
			this.webClient.QueryString = ((System.Collections.Specialized.NameValueCollection)(resources.GetObject(EmbeddedStrings.ReadString(118176))));
			this.webClient.UseDefaultCredentials = false;
			// 
			// skinPanel
			// 
			this.skinPanel.Controls.Add(this.infoPanel);
			this.skinPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skinPanel.Location = new System.Drawing.Point(0, 0);
			this.skinPanel.Name = EmbeddedStrings.ReadString(3071);
			this.skinPanel.Size = new System.Drawing.Size(377, 277);
			this.skinPanel.TabIndex = 27;
			// 
			// QrzForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(377, 277);
			this.Controls.Add(this.skinPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.ReadString(3797))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EmbeddedStrings.ReadString(118221);
			this.Text = EmbeddedStrings.ReadString(118236);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QrzForm_FormClosing);
			this.Load += new System.EventHandler(this.QrzForm_Load);
			this.Shown += new System.EventHandler(this.QrzForm_Shown);
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			this.skinPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
