/*
 * A dialog that loads the terminal form's CommandPrefix into a text box when first shown and
 * writes the edited text back when OK is clicked; when shown modally, the buttons' DialogResult
 * values close it, and Cancel leaves the prefix unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl {
    public class GradientTextForm : Form {
        private Color primaryColor;
        private Color secondaryColor;
        private TextBox txtCertificate;
        private Button btnOK2;
        private Button btnCancel2;
        private Panel innerPanel;
        private Panel outerPanel;
        /// <summary>
        /// Set by the constructor; a null terminal would make both the Shown and OK handlers throw.
        /// </summary>
        private TerminalForm terminalForm = null;
        private System.ComponentModel.IContainer components = null;


        public GradientTextForm(TerminalForm terminal) {
            InitializeComponent();
            terminalForm = terminal;
        }

        private void GradientTextForm_Shown(object sender, EventArgs e) {
            Color[] colors = new Color[4];
            // Only entries 0 and 1 are read, so the returned array needs at least two elements.
            colors = SkinPalette.GetSkinColors(outerPanel);
            primaryColor = colors[0];
            secondaryColor = colors[1];
            txtCertificate.Text = terminalForm.CommandPrefix;
        }

        private void btnOK2_Click(object sender, EventArgs e) {
            // Whatever the box holds, including empty text, becomes the new prefix.
            terminalForm.CommandPrefix = txtCertificate.Text;
        }

        private void btnCancel2_Click(object sender, EventArgs e) {
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#region Windows Form Designer generated code
        private void InitializeComponent() {
            txtCertificate = new TextBox();
            btnOK2 = new Button();
            btnCancel2 = new Button();
            innerPanel = new Panel();
            outerPanel = new Panel();
            innerPanel.SuspendLayout();
            outerPanel.SuspendLayout();
            SuspendLayout();
            // 
            // txtCertificate
            // 
            txtCertificate.Location = new System.Drawing.Point(10, 9);
            txtCertificate.Name = "txtCertificate";
            txtCertificate.ScrollBars = ScrollBars.Both;
            txtCertificate.Size = new System.Drawing.Size(351, 20);
            txtCertificate.TabIndex = 3;
            // 
            // btnOK2
            // 
            btnOK2.BackColor = Color.Gainsboro;
            btnOK2.DialogResult = DialogResult.OK;
            btnOK2.FlatStyle = FlatStyle.Popup;
            btnOK2.Location = new System.Drawing.Point(10, 35);
            btnOK2.Name = "btnOK2";
            btnOK2.Size = new System.Drawing.Size(56, 23);
            btnOK2.TabIndex = 49;
            btnOK2.Text = "OK";
            btnOK2.UseVisualStyleBackColor = false;
            btnOK2.Click += new EventHandler(btnOK2_Click);
            // 
            // btnCancel2
            // 
            btnCancel2.BackColor = Color.Gainsboro;
            btnCancel2.DialogResult = DialogResult.Cancel;
            btnCancel2.FlatStyle = FlatStyle.Popup;
            btnCancel2.Location = new System.Drawing.Point(305, 35);
            btnCancel2.Name = "btnCancel2";
            btnCancel2.Size = new System.Drawing.Size(56, 23);
            btnCancel2.TabIndex = 50;
            btnCancel2.Text = "Cancel";
            btnCancel2.UseVisualStyleBackColor = false;
            btnCancel2.Click += new EventHandler(btnCancel2_Click);
            // 
            // panel10
            // 
            innerPanel.Controls.Add(btnCancel2);
            innerPanel.Controls.Add(txtCertificate);
            innerPanel.Controls.Add(btnOK2);
            innerPanel.Location = new System.Drawing.Point(2, 3);
            innerPanel.Name = "panel10";
            innerPanel.Size = new System.Drawing.Size(371, 69);
            innerPanel.TabIndex = 51;
            // 
            // panel16
            // 
            outerPanel.Controls.Add(innerPanel);
            outerPanel.Dock = DockStyle.Fill;
            outerPanel.Location = new System.Drawing.Point(0, 0);
            outerPanel.Name = "panel16";
            outerPanel.Size = new System.Drawing.Size(377, 77);
            outerPanel.TabIndex = 52;
            // 
            // CertificateChangeDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new System.Drawing.Size(377, 77);
            Controls.Add(outerPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "CertificateChangeDialog";
            Text = "Change Certifciate";
            Shown += new EventHandler(GradientTextForm_Shown);
            innerPanel.ResumeLayout(false);
            innerPanel.PerformLayout();
            outerPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

#endregion
    }
}
