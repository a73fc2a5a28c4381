using System;
using System.Windows.Forms;

namespace RadioControl {
    
    public partial class AdjustmentForm: Form {
    
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Button buttonFilterPlus;
      private System.Windows.Forms.Button buttonFilterMinus;
      private System.Windows.Forms.TextBox textBoxFilter;
      private System.Windows.Forms.Panel panel2;
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

//***************************************************************

      private void InitializeComponent() {
        this.panel1 = new System.Windows.Forms.Panel();
        this.textBoxFilter = new System.Windows.Forms.TextBox();
        this.buttonFilterPlus = new System.Windows.Forms.Button();
        this.buttonFilterMinus = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.buttonFilterPlus);
        this.panel1.Controls.Add(this.buttonFilterMinus);
        this.panel1.Controls.Add(this.textBoxFilter);
        this.panel1.Location = new System.Drawing.Point(6, 8);
        this.panel1.Name = EmbeddedStrings.ReadString(873);
        this.panel1.Size = new System.Drawing.Size(178, 78);
        this.panel1.TabIndex = 0;
        // 
        // textBoxFilter
        // 
        this.textBoxFilter.Location = new System.Drawing.Point(33, 13);
        this.textBoxFilter.Name = EmbeddedStrings.ReadString(23245);
        this.textBoxFilter.Size = new System.Drawing.Size(100, 20);
        this.textBoxFilter.TabIndex = 22;
        // 
        // buttonFilterPlus
        // 
        this.buttonFilterPlus.BackColor = System.Drawing.Color.Gainsboro;
        this.buttonFilterPlus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.buttonFilterPlus.Location = new System.Drawing.Point(126, 39);
        this.buttonFilterPlus.Name = EmbeddedStrings.ReadString(5623);
        this.buttonFilterPlus.Size = new System.Drawing.Size(37, 23);
        this.buttonFilterPlus.TabIndex = 21;
        this.buttonFilterPlus.Text = EmbeddedStrings.ReadString(23516);
        this.buttonFilterPlus.UseVisualStyleBackColor = false;
        this.buttonFilterPlus.Click += new System.EventHandler(this.buttonFilterPlus_Click);
        // 
        // buttonFilterMinus
        // 
        this.buttonFilterMinus.BackColor = System.Drawing.Color.Gainsboro;
        this.buttonFilterMinus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.buttonFilterMinus.Location = new System.Drawing.Point(17, 39);
        this.buttonFilterMinus.Name = EmbeddedStrings.ReadString(80415);
        this.buttonFilterMinus.Size = new System.Drawing.Size(37, 23);
        this.buttonFilterMinus.TabIndex = 20;
        this.buttonFilterMinus.Text = EmbeddedStrings.ReadString(23513);
        this.buttonFilterMinus.UseVisualStyleBackColor = false;
        this.buttonFilterMinus.Click += new System.EventHandler(this.buttonFilterMinus_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.panel1);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = EmbeddedStrings.ReadString(3071);
        this.panel2.Size = new System.Drawing.Size(192, 94);
        this.panel2.TabIndex = 1;
        // 
        // AdjustmentForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Black;
        this.ClientSize = new System.Drawing.Size(192, 94);
        this.Controls.Add(this.panel2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = EmbeddedStrings.ReadString(127971);
        this.Text = EmbeddedStrings.ReadString(127994);
        this.Shown += new System.EventHandler(this.AdjustmentForm_Shown);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);

      }
    }
}
