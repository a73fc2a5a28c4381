/*
 * Builds two Windows Forms windows in code: a centred prompt with an access-URL text box and four
 * buttons, and a fixed tool window showing a two-line waiting message.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public class InputDialog : Form
    {
        private IContainer components = null;

        public InputDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing assigns components, so it stays null and only base.Dispose releases the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are created, placed and added while layout is suspended, so the form lays them
        /// out once at ResumeLayout and PerformLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbHost = new System.Windows.Forms.Label();
            this.cbOk = new System.Windows.Forms.Button();
            this.cbConnect = new System.Windows.Forms.Button();
            this.cbCancel = new System.Windows.Forms.Button();
            this.cbRig = new System.Windows.Forms.Label();
            this.RigURL = new System.Windows.Forms.TextBox();
            this.cbSetCatOrder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbHost
            // 
            this.cbHost.AutoSize = true;
            this.cbHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHost.Location = new System.Drawing.Point(37, 12);
            this.cbHost.Name = "Label1";
            this.cbHost.Size = new System.Drawing.Size(380, 13);
            this.cbHost.TabIndex = 0;
            this.cbHost.Text = "Choose if SDR applications want to use your Radio and how to stop using a shared " +
    "radio";
            // 
            // cbOk
            // 
            this.cbOk.Location = new System.Drawing.Point(21, 89);
            this.cbOk.Name = "cbOk";
            this.cbOk.Size = new System.Drawing.Size(81, 27);
            this.cbOk.TabIndex = 1;
            this.cbOk.Text = "Radio Off";
            this.cbOk.UseVisualStyleBackColor = true;
            // 
            // cbConnect
            // 
            this.cbConnect.Location = new System.Drawing.Point(127, 89);
            this.cbConnect.Name = "cbConnect";
            this.cbConnect.Size = new System.Drawing.Size(81, 27);
            this.cbConnect.TabIndex = 2;
            this.cbConnect.Text = "Radio On";
            this.cbConnect.UseVisualStyleBackColor = true;
            // 
            // cbCancel
            // 
            this.cbCancel.Location = new System.Drawing.Point(343, 89);
            this.cbCancel.Name = "cbCancel";
            this.cbCancel.Size = new System.Drawing.Size(81, 27);
            this.cbCancel.TabIndex = 3;
            this.cbCancel.Text = "Cancel";
            this.cbCancel.UseVisualStyleBackColor = true;
            // 
            // cbRig
            // 
            this.cbRig.AutoSize = true;
            this.cbRig.Location = new System.Drawing.Point(56, 48);
            this.cbRig.Name = "Label2";
            this.cbRig.Size = new System.Drawing.Size(65, 13);
            this.cbRig.TabIndex = 4;
            this.cbRig.Text = "Access URL:";
            // 
            // RigURL
            // 
            this.RigURL.Location = new System.Drawing.Point(127, 45);
            this.RigURL.Name = "RigURL";
            this.RigURL.Size = new System.Drawing.Size(297, 20);
            this.RigURL.TabIndex = 5;
            // 
            // cbSetCatOrder
            // 
            this.cbSetCatOrder.Location = new System.Drawing.Point(234, 89);
            this.cbSetCatOrder.Name = "cbSetCatOrder";
            this.cbSetCatOrder.Size = new System.Drawing.Size(96, 26);
            this.cbSetCatOrder.TabIndex = 6;
            this.cbSetCatOrder.Text = "Cancel And Set CAT Order";
            this.cbSetCatOrder.UseVisualStyleBackColor = true;
            // 
            // InputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 137);
            this.Controls.Add(this.cbSetCatOrder);
            this.Controls.Add(this.RigURL);
            this.Controls.Add(this.cbRig);
            this.Controls.Add(this.cbCancel);
            this.Controls.Add(this.cbConnect);
            this.Controls.Add(this.cbOk);
            this.Controls.Add(this.cbHost);
            this.Name = "cHostTXUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TX Host Choice";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label cbHost;
        private Button cbOk;
        private Button cbConnect;
        private Button cbCancel;
        private Label cbRig;
        private TextBox RigURL;
        private Button cbSetCatOrder;
    }

    public class HeaderForm : Form
    {
        private IContainer components = null;

        public HeaderForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbHost = new System.Windows.Forms.Label();
            this.cbRig = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbHost
            // 
            this.cbHost.AutoSize = true;
            this.cbHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHost.Location = new System.Drawing.Point(27, 19);
            this.cbHost.Name = "Label1";
            this.cbHost.Size = new System.Drawing.Size(401, 24);
            this.cbHost.TabIndex = 0;
            this.cbHost.Text = "Waiting for audio source to open initial audio device";
            // 
            // cbRig
            // 
            this.cbRig.AutoSize = true;
            this.cbRig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRig.Location = new System.Drawing.Point(33, 62);
            this.cbRig.Name = "Label2";
            this.cbRig.Size = new System.Drawing.Size(84, 16);
            this.cbRig.TabIndex = 1;
            this.cbRig.Text = "and radio setup";
            // 
            // HeaderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 200);
            this.Controls.Add(this.cbRig);
            this.Controls.Add(this.cbHost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "cWaitingForAudioUI";
            this.Text = "LOCK FREQUENCY";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label cbHost;
        private Label cbRig;
    }
}
