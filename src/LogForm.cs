/*
 * Shows the owner's log table in a read-only grid of nine fixed-width columns, and keeps the
 * window's height and position between runs in application settings. The constructor binds the
 * grid to TerminalForm.LogTable. Load restores height and position, falling back to (100,100) when
 * the saved point lies on no screen. FormClosing clears the owner's connection flag and menu
 * check, then saves the current values.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.ComponentModel;

namespace RadioControl
{
	/// <summary>
	/// Summary description for fldigi_log.
	/// </summary>
	public class LogForm : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Panel logPanel;
		private System.Windows.Forms.DataGridView logGrid;

		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn6;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn8;
		private System.Windows.Forms.DataGridViewTextBoxColumn logColumn9;
		/// <summary>
		/// The owner passed to the constructor; it supplies the grid's data and is updated when
		/// this form closes.
		/// </summary>
		private TerminalForm terminalForm = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public LogForm( TerminalForm owner ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			terminalForm = owner;
			// The grid binds straight to the owner's table rather than holding a copy.
			logGrid.DataSource = terminalForm.LogTable;
			// Bad cell values raise DataError, and this handler keeps the grid from throwing for
			// them.
			logGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(LogGrid_DataError);
		}

		private bool IsOnScreen(	System.Drawing.Point point ) {
			foreach ( System.Windows.Forms.Screen ac in System.Windows.Forms.Screen.AllScreens )
			{
				// The comparisons are strict, so a point exactly on a screen's left or top edge,
				// such as (0,0) on a screen starting at the origin, counts as off-screen.
				if( point.X < ac.Bounds.Right && point.X > ac.Bounds.Left
					 && point.Y > ac.Bounds.Top && point.Y < ac.Bounds.Bottom )
					return true;
			}
			return false;
		}

		private void LogForm_Load(	object sender,
								 	System.EventArgs e )
		{
			logGrid.ReadOnly = true; // make read-only
			
			var f = ElmeLix.Properties.Settings.Default.LogFormXPosition;
			var g = ElmeLix.Properties.Settings.Default.LogFormYPosition;
			
			// Only the height is restored, because the minimum and maximum sizes both fix the
			// width at 608.
			this.Height = ElmeLix.Properties.Settings.Default.LogSize;
			var h = new System.Drawing.Point( f, g );
            bool i = IsOnScreen(h);
            // A saved point that lies on no screen is replaced by (100,100), so the window stays
            // reachable.
            if( i ) {
				Location = h;
			}
			else {
				f = 100;
				g = 100;
				h = new System.Drawing.Point( f, g );
				Location = h;
			}
			
		}

		private void LogGrid_DataError(	object sender,
									 	System.Windows.Forms.DataGridViewDataErrorEventArgs e )
		{
			// Setting ThrowException to false suppresses the grid's exception for that error.
			e.ThrowException = false;
		}

		private void LogForm_FormClosing(	object sender,
										 	System.Windows.Forms.FormClosingEventArgs e )
		{
			// Closing the log also clears the owner's connection flag and the Options menu check.
			terminalForm.IsCatConnected = false;
			terminalForm.OptionsMenuItem.Checked = false; // update menu

			// Form size, position retrieval and saving for  next startup:
			ElmeLix.Properties.Settings.Default.LogFormXPosition = Location.X;
			ElmeLix.Properties.Settings.Default.LogFormYPosition = Location.Y;
			ElmeLix.Properties.Settings.Default.LogSize = this.Height;
			// Save persists the values so the next LogForm_Load reads them.
			ElmeLix.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Managed components are released only on explicit disposal, not from a finalizer.
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle e = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager m = new System.ComponentModel.ComponentResourceManager( typeof( LogForm ) );
			this.logPanel = new System.Windows.Forms.Panel();
			this.logGrid = new System.Windows.Forms.DataGridView();
			this.logColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).BeginInit();
			this.SuspendLayout();
            this.logPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.logPanel.BackColor = System.Drawing.Color.Black;
            this.logPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logPanel.Controls.Add(this.logGrid);
            this.logPanel.Location = new System.Drawing.Point(5, 7);
            this.logPanel.Name = EmbeddedStrings.ReadString(2260);
            this.logPanel.Size = new System.Drawing.Size(583, 55);
            this.logPanel.TabIndex = 38;
            this.logGrid.AllowUserToAddRows = false;
            this.logGrid.AllowUserToResizeColumns = false;
            this.logGrid.AllowUserToResizeRows = false;
            this.logGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            e.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            e.BackColor = System.Drawing.SystemColors.Control;
            e.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            e.ForeColor = System.Drawing.SystemColors.WindowText;
            e.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            e.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            e.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.logGrid.ColumnHeadersDefaultCellStyle = e;
            this.logGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logColumn1,
            this.logColumn2,
            this.logColumn3,
            this.logColumn4,
            this.logColumn5,
            this.logColumn6,
            this.logColumn7,
            this.logColumn8,
            this.logColumn9});
            this.logGrid.Location = new System.Drawing.Point(7, 4);
            this.logGrid.Name = EmbeddedStrings.ReadString(19637);
            this.logGrid.RowHeadersWidth = 15;
            this.logGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logGrid.Size = new System.Drawing.Size(567, 46);
            this.logGrid.TabIndex = 0;
            this.logColumn1.DataPropertyName = EmbeddedStrings.ReadString(48285);
            this.logColumn1.HeaderText = EmbeddedStrings.ReadString(15151);
            this.logColumn1.Name = EmbeddedStrings.ReadString(48285);
            this.logColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn1.Width = 90;
            this.logColumn2.DataPropertyName = EmbeddedStrings.ReadString(48294);
            this.logColumn2.HeaderText = EmbeddedStrings.ReadString(15190);
            this.logColumn2.Name = EmbeddedStrings.ReadString(48294);
            this.logColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn2.Width = 50;
            this.logColumn3.DataPropertyName = EmbeddedStrings.ReadString(48303);
            this.logColumn3.HeaderText = EmbeddedStrings.ReadString(17520);
            this.logColumn3.Name = EmbeddedStrings.ReadString(48303);
            this.logColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn3.Width = 40;
            this.logColumn4.DataPropertyName = EmbeddedStrings.ReadString(40204);
            this.logColumn4.HeaderText = EmbeddedStrings.ReadString(7116);
            this.logColumn4.Name = EmbeddedStrings.ReadString(40204);
            this.logColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn4.Width = 40;
            this.logColumn5.DataPropertyName = EmbeddedStrings.ReadString(48312);
            this.logColumn5.HeaderText = EmbeddedStrings.ReadString(48329);
            this.logColumn5.Name = EmbeddedStrings.ReadString(48312);
            this.logColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn5.Width = 50;
            this.logColumn6.DataPropertyName = EmbeddedStrings.ReadString(48340);
            this.logColumn6.HeaderText = EmbeddedStrings.ReadString(48357);
            this.logColumn6.Name = EmbeddedStrings.ReadString(48340);
            this.logColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn6.Width = 50;
            this.logColumn7.DataPropertyName = EmbeddedStrings.ReadString(48368);
            this.logColumn7.HeaderText = EmbeddedStrings.ReadString(48383);
            this.logColumn7.Name = EmbeddedStrings.ReadString(48368);
            this.logColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn7.Width = 40;
            this.logColumn8.DataPropertyName = EmbeddedStrings.ReadString(48392);
            this.logColumn8.HeaderText = EmbeddedStrings.ReadString(15215);
            this.logColumn8.Name = EmbeddedStrings.ReadString(48401);
            this.logColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn8.Width = 60;
            this.logColumn9.DataPropertyName = EmbeddedStrings.ReadString(48418);
            this.logColumn9.HeaderText = EmbeddedStrings.ReadString(48433);
            this.logColumn9.Name = EmbeddedStrings.ReadString(48450);
            this.logColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.logColumn9.Width = 130;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(592, 69);
            this.Controls.Add(this.logPanel);
            this.Icon = (( System.Drawing.Icon ) m.GetObject( EmbeddedStrings.ReadString( 3797 )));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(608, 1080);
            this.MinimumSize = new System.Drawing.Size(608, 107);
            this.Name = EmbeddedStrings.ReadString(48467);
            this.Text = EmbeddedStrings.ReadString(48482);
			
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(LogForm_FormClosing); // for saving log form position at close
            this.Load += new System.EventHandler(LogForm_Load);
            this.logPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).EndInit();
            this.ResumeLayout(false);
			
		}
		#endregion
	}
}
