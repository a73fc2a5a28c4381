/*
 * Defines a modal dialog that offers the user a choice and records it in Choice as one of three
 * DisplayMode values. InitializeComponent builds a fixed layout with three parts: the source
 * labels at the top, the download labels in the middle, and a row of four buttons at the bottom.
 * When the dialog is constructed with infoOnly set, OnLoad calls HideDownloadControls, which hides
 * the middle part and three of the buttons, shrinks the form and leaves Later as the only button.
 * Each remaining button handler sets Choice and closes the form, so callers should read Choice
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RadioControl {
	public class ChoiceDialog : Form {
		/// <summary>
		/// Read only in OnLoad, so setting it after InitializeComponent in the constructor is still
		/// in time.
		/// </summary>
		private readonly bool infoOnly;
		
		private Label downloadTitleLabel;
		private Label downloadDescriptionLabel;
		private Label changeSourceLabel;
		
		private Button helpButton;
		private Button yesButton;
		private Button noButton;
		private Button laterButton;
		
		private Label sourceTitleLabel;
		private Label sourceLine1Label;
		private Label sourceLine2Label;
		private Label sourceLine3Label;

		public ChoiceDialog () : this (false)
		{
		}

		public ChoiceDialog (bool infoOnly)
		{
			InitializeComponent ();
			this.infoOnly = infoOnly;
		}
		
		/// <summary>
		/// Stays Option0 if the dialog is closed without a button handler running, for example from
		/// the title bar.
		/// </summary>
		private DisplayMode choice = DisplayMode.Option0;

		public DisplayMode Choice {
			get => choice;
			// The setter is private, so only the button handlers below decide the result.
			private set => choice = value;
		}

		protected override void OnLoad (EventArgs e)
		{
			// The base call raises the Load event before the layout is changed.
			base.OnLoad (e);
			
			if (infoOnly)
				HideDownloadControls ();
		}
		
		/// <summary>
		/// Must run after InitializeComponent, because it reads the designer positions to work out
		/// the new height.
		/// </summary>
		private void HideDownloadControls ()
		{
			// A set makes the membership test in the bounds loop below cheap, and it is reused
			// there to skip the hidden controls.
			var hidden = new HashSet<Control> ();
			hidden.Add (downloadTitleLabel);
			hidden.Add (downloadDescriptionLabel);
			hidden.Add (changeSourceLabel);
			hidden.Add (helpButton);
			hidden.Add (yesButton);
			hidden.Add (noButton);

			// Suspending layout groups the visibility, size and location changes into a single
			// layout pass.
			SuspendLayout ();

			foreach (var control in hidden)
				control.Visible = false;

			// Finds the lowest edge of the controls that stay visible, leaving out the button
			// being moved. With the designer values, the lowest is sourceLine3Label at 81 + 22 =
			// 103.
			var maxBottom = 0;
			foreach (Control control in Controls) {
				if (control == laterButton || hidden.Contains (control))
					continue;

				maxBottom = Math.Max (maxBottom, control.Bottom);
			}

			// Reuses the title label's left offset (18 at design size) as the margin on every
			// side. This gives buttonTop = 103 + 18 = 121.
			int margin = downloadTitleLabel.Left;
			int buttonTop = maxBottom + margin;

			// Pins the button to the top left, so the height change on the next line does not
			// shift it through anchoring before it is placed explicitly.
			laterButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			// The new height is 121 + 30 + 18 = 169 with the designer values. The button then sits
			// at x = 476 − 117 − 18 = 341.
			ClientSize = new System.Drawing.Size (ClientSize.Width, buttonTop + laterButton.Height + margin);
			laterButton.Location = new System.Drawing.Point (
				ClientSize.Width - laterButton.Width - margin, buttonTop);

			// Enter now triggers the only visible button. CancelButton is cleared so Escape no
			// longer maps to the hidden No button.
			AcceptButton = laterButton;
			CancelButton = null;

			ResumeLayout ();
		}
		
		private void HelpButton_Click (object sender, EventArgs e)
		{
			// Opens the help address without setting Choice or closing, so the dialog stays up.
			AddOnPacPromo.OpenUrl (EmbeddedStrings.ReadString (113634));
		}

		private void YesButton_Click (object sender, EventArgs e)
		{
			// The address is opened before Choice is set and the form is closed.
			AddOnPacPromo.OpenUrl (EmbeddedStrings.ReadString (113729));

			Choice = DisplayMode.Option1;
			Close ();
		}

		private void NoButton_Click (object sender, EventArgs e)
		{
			// Also reached through Escape, because noButton is the form's CancelButton and has
			// DialogResult Cancel.
			Choice = DisplayMode.Option0;
			Close ();
		}
		
		private void LaterButton_Click (object sender, EventArgs e)
		{
			Choice = DisplayMode.Option2;
			Close ();
		}
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The base call disposes the child controls. The components container is disposed only
		/// during an explicit dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose ();
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Creates all controls, sets their properties while layout is suspended, then adds them to
		/// the form. The vertical bands are source labels at 9–103, download labels at 119–287 and
		/// buttons at 300.
		/// </summary>
		private void InitializeComponent ()
		{
			var resources = new System.ComponentModel.ComponentResourceManager (typeof (ChoiceDialog));
			this.downloadTitleLabel = new System.Windows.Forms.Label ();
			this.downloadDescriptionLabel = new System.Windows.Forms.Label ();
			this.changeSourceLabel = new System.Windows.Forms.Label ();
			this.helpButton = new System.Windows.Forms.Button ();
			this.yesButton = new System.Windows.Forms.Button ();
			this.noButton = new System.Windows.Forms.Button ();
			this.laterButton = new System.Windows.Forms.Button ();
			this.sourceTitleLabel = new System.Windows.Forms.Label ();
			this.sourceLine1Label = new System.Windows.Forms.Label ();
			this.sourceLine2Label = new System.Windows.Forms.Label ();
			this.sourceLine3Label = new System.Windows.Forms.Label ();
			this.SuspendLayout ();
			// 
			// downloadTitleLabel
			// 
			this.downloadTitleLabel.Font = new System.Drawing.Font (EmbeddedStrings.ReadString (113842), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.downloadTitleLabel.Location = new System.Drawing.Point (18, 119);
			this.downloadTitleLabel.Name = EmbeddedStrings.ReadString (113859);
			this.downloadTitleLabel.Size = new System.Drawing.Size (432, 28);
			this.downloadTitleLabel.TabIndex = 0;
			this.downloadTitleLabel.Text = EmbeddedStrings.ReadString (113876);
			// 
			// downloadDescriptionLabel
			// 
			this.downloadDescriptionLabel.Location = new System.Drawing.Point (18, 147);
			this.downloadDescriptionLabel.Name = EmbeddedStrings.ReadString (113911);
			this.downloadDescriptionLabel.Size = new System.Drawing.Size (431, 109);
			this.downloadDescriptionLabel.TabIndex = 1;
			// The description text comes from the form's resource file, looked up by a key, not
			// straight from EmbeddedStrings.
			this.downloadDescriptionLabel.Text = resources.GetString (EmbeddedStrings.ReadString (113926));
			// 
			// changeSourceLabel
			// 
			this.changeSourceLabel.Font = new System.Drawing.Font (EmbeddedStrings.ReadString (113842), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.changeSourceLabel.Location = new System.Drawing.Point (18, 265);
			this.changeSourceLabel.Name = EmbeddedStrings.ReadString (113951);
			this.changeSourceLabel.Size = new System.Drawing.Size (432, 22);
			this.changeSourceLabel.TabIndex = 2;
			this.changeSourceLabel.Text = EmbeddedStrings.ReadString (113968);
			// 
			// helpButton
			// 
			this.helpButton.Location = new System.Drawing.Point (21, 300);
			this.helpButton.Name = EmbeddedStrings.ReadString (114033);
			this.helpButton.Size = new System.Drawing.Size (102, 30);
			// The tab indices put Yes (3) before Help (4), then No and Later.
			this.helpButton.TabIndex = 4;
			this.helpButton.Text = EmbeddedStrings.ReadString (114058);
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler (this.HelpButton_Click);
			// 
			// yesButton
			// 
			this.yesButton.Font = new System.Drawing.Font (EmbeddedStrings.ReadString (113842), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.yesButton.Location = new System.Drawing.Point (131, 300);
			this.yesButton.Name = EmbeddedStrings.ReadString (114079);
			this.yesButton.Size = new System.Drawing.Size (102, 30);
			this.yesButton.TabIndex = 3;
			this.yesButton.Text = EmbeddedStrings.ReadString (114098);
			this.yesButton.UseVisualStyleBackColor = true;
			this.yesButton.Click += new System.EventHandler (this.YesButton_Click);
			// 
			// noButton
			// 
			this.noButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.noButton.Location = new System.Drawing.Point (241, 300);
			this.noButton.Name = EmbeddedStrings.ReadString (114113);
			this.noButton.Size = new System.Drawing.Size (102, 30);
			this.noButton.TabIndex = 5;
			this.noButton.Text = EmbeddedStrings.ReadString (114142);
			this.noButton.UseVisualStyleBackColor = true;
			this.noButton.Click += new System.EventHandler (this.NoButton_Click);
			// 
			// laterButton
			// 
			this.laterButton.Location = new System.Drawing.Point (351, 300);
			this.laterButton.Name = EmbeddedStrings.ReadString (114173);
			this.laterButton.Size = new System.Drawing.Size (117, 30);
			this.laterButton.TabIndex = 6;
			this.laterButton.Text = EmbeddedStrings.ReadString (95784);
			this.laterButton.UseVisualStyleBackColor = true;
			this.laterButton.Click += new System.EventHandler (this.LaterButton_Click);
			// 
			// sourceTitleLabel
			// 
			this.sourceTitleLabel.Font = new System.Drawing.Font (EmbeddedStrings.ReadString (113842), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sourceTitleLabel.Location = new System.Drawing.Point (18, 9);
			this.sourceTitleLabel.Name = EmbeddedStrings.ReadString (4296);
			this.sourceTitleLabel.Size = new System.Drawing.Size (432, 28);
			this.sourceTitleLabel.TabIndex = 9;
			this.sourceTitleLabel.Text = EmbeddedStrings.ReadString (114196);
			// 
			// sourceLine1Label
			// 
			this.sourceLine1Label.Location = new System.Drawing.Point (19, 37);
			this.sourceLine1Label.Name = EmbeddedStrings.ReadString (4390);
			this.sourceLine1Label.Size = new System.Drawing.Size (431, 22);
			this.sourceLine1Label.TabIndex = 10;
			this.sourceLine1Label.Text = EmbeddedStrings.ReadString (114209);
			// 
			// sourceLine2Label
			// 
			this.sourceLine2Label.Location = new System.Drawing.Point (19, 59);
			this.sourceLine2Label.Name = EmbeddedStrings.ReadString (4513);
			this.sourceLine2Label.Size = new System.Drawing.Size (431, 22);
			this.sourceLine2Label.TabIndex = 11;
			this.sourceLine2Label.Text = EmbeddedStrings.ReadString (114304);
			// 
			// sourceLine3Label
			// 
			this.sourceLine3Label.Location = new System.Drawing.Point (19, 81);
			this.sourceLine3Label.Name = EmbeddedStrings.ReadString (4607);
			this.sourceLine3Label.Size = new System.Drawing.Size (431, 22);
			this.sourceLine3Label.TabIndex = 12;
			this.sourceLine3Label.Text = EmbeddedStrings.ReadString (114423);
			// 
			// ChoiceDialog
			// 
			this.AcceptButton = this.yesButton;
			// With AutoScaleMode set to Font, the form is rescaled at run time when the current
			// font metrics differ from 7×15. The pixel sizes here are therefore design-time
			// values.
			this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.noButton;
			// HideDownloadControls changes only the height, so the 476 width stays.
			this.ClientSize = new System.Drawing.Size (476, 341);
			this.Controls.Add (this.sourceLine3Label);
			this.Controls.Add (this.sourceLine2Label);
			this.Controls.Add (this.sourceLine1Label);
			this.Controls.Add (this.sourceTitleLabel);
			this.Controls.Add (this.laterButton);
			this.Controls.Add (this.noButton);
			this.Controls.Add (this.yesButton);
			this.Controls.Add (this.helpButton);
			this.Controls.Add (this.changeSourceLabel);
			this.Controls.Add (this.downloadDescriptionLabel);
			this.Controls.Add (this.downloadTitleLabel);
			this.Font = new System.Drawing.Font (EmbeddedStrings.ReadString (113842), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EmbeddedStrings.ReadString (114512);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = EmbeddedStrings.ReadString (114537);
			// Passing false resumes layout without forcing an immediate layout pass.
			this.ResumeLayout (false);
		}
	}
}
