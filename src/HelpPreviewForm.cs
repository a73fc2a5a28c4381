/*
 * Shows a read-only notice text loaded from the form's resources and reports its closing back to
 * the owning TerminalForm. The constructor builds the controls before it stores the owner, and the
 * closing handler relies on that owner being set. doc___disclaimer restyles fixed character ranges
 * of the loaded text in bold fonts.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{
    public class HelpPreviewForm : Form
    {
        private PrintPreviewDialog printPreviewDialog;
        private RichTextBox richTextBox;
        private TerminalForm terminalForm = null;
        private System.ComponentModel.IContainer components = null;
        public HelpPreviewForm(TerminalForm owner)
        {
            InitializeComponent();
            terminalForm = owner;
        }
        /// <summary>
        /// The owner must not be null, or closing the form throws instead of notifying
        /// TerminalForm.
        /// </summary>
        private void HelpPreviewForm_FormClosing(object sender, FormClosingEventArgs e) => terminalForm.OnHelpClosed();

        private void doc___disclaimer(object sender, EventArgs e)
        {
            // The offsets below are absolute character positions in the resource text, so any edit
            // to that text shifts which characters get restyled.
            richTextBox.Select(0, 30);
            // This font is captured before the next line replaces the font of this range, so the
            // later bold copies come from the original font rather than the 14-point Verdana one.
            System.Drawing.Font defaultFontBold = richTextBox.SelectionFont;
            richTextBox.SelectionFont = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            richTextBox.Select(440, 8);
            richTextBox.SelectionFont = new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Bold);
            richTextBox.Select(693, 4);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(1036, 11);
            richTextBox.SelectionFont = new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Bold);
            richTextBox.Select(1323, 8);
            richTextBox.SelectionFont = new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Bold);
            richTextBox.Select(1861, 7);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(1925, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(1990, 11);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(2197, 11);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(2311, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(2360, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            richTextBox.Select(2532, 15);
            richTextBox.SelectionFont = new System.Drawing.Font(defaultFontBold, System.Drawing.FontStyle.Bold);
            // Collapses the selection to the start so no restyled range stays highlighted.
            richTextBox.Select(0, 0);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpPreviewForm));
            printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            richTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // printPreviewDialog1
            // 
            printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            printPreviewDialog.Enabled = true;
            printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            printPreviewDialog.Name = "printPreviewDialog1";
            printPreviewDialog.Visible = false;
            // 
            // richTextBox1
            // 
            richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            richTextBox.Location = new System.Drawing.Point(36, 20);
            richTextBox.Name = "richTextBox1";
            richTextBox.ReadOnly = true;
            richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            richTextBox.Size = new System.Drawing.Size(561, 621);
            richTextBox.TabIndex = 2;
            richTextBox.Text = resources.GetString("richTextBox1.Text");
            // 
            // doc___disclaimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 670);
            this.Controls.Add(richTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "doc___disclaimer";
            this.Text = "Important Notice";
            this.FormClosing += HelpPreviewForm_FormClosing;
            this.ResumeLayout(false);
        }
    }
}
