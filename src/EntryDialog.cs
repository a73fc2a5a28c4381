/*
 * A small modal form pre-fills a text box from the menu form's selected channel and hands back the
 * edited text. On load it reads a value from RadioMenuForm2. OK copies the text into result and
 * closes with DialogResult.OK; Cancel closes with DialogResult.Cancel and leaves result unchanged.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public class EntryDialog : Form
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string resultValue;

        private Button okButton;
        private Button cancelButton;
        public TextBox EntryTextBox;
        RadioMenuForm2 menuForm = null;
        int channelNumber = 1;
        private System.ComponentModel.IContainer components = null;
        public EntryDialog(RadioMenuForm2 form)
        {
            InitializeComponent();
            menuForm = form;
        }
        /// <summary>
        /// Null until OK is pressed, because only OkButton_Click sets it.
        /// </summary>
        public string result
        {
            get { return resultValue; }
            private set { resultValue = value; }
        }
        private void EntryDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // selectedChannel is read as one-based: channel 1 passes 0 as GetCellValue's first
                // argument, with 3 as the second. Any failure, such as a non-numeric channel, is
                // swallowed and the box stays empty.
                channelNumber = Convert.ToInt32(menuForm.selectedChannel);
                string call_to_add = Convert.ToString(menuForm.GetCellValue(channelNumber - 1, 3));
                EntryTextBox.Text = call_to_add.Trim();
            }
            catch (Exception)
            {
            }
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            result = EntryTextBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Hooks up the Load handler as well as both buttons, so the pre-fill runs when the dialog
        /// is first shown.
        /// </summary>
        void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.EntryTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.okButton.Location = new System.Drawing.Point(26, 68);
            this.okButton.Name = "button1";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.cancelButton.Location = new System.Drawing.Point(149, 68);
            this.cancelButton.Name = "button2";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            this.EntryTextBox.Location = new System.Drawing.Point(26, 24);
            this.EntryTextBox.Name = "inputBox";
            this.EntryTextBox.Size = new System.Drawing.Size(198, 20);
            this.EntryTextBox.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 109);
            this.Controls.Add(this.EntryTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "getcallsigntext";
            this.Text = "Callsign From Country";
            this.Load += new System.EventHandler(this.EntryDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
