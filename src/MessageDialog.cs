/*
 * Shows a fixed-size About dialog of text labels, two filled from the form's resources, and closes
 * when Return is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl;

public class MessageDialog : Form
{
    private Label descriptionLabel;

    private Label titleLabel;

    private Button returnButton;

    private Label introLabel;

    private Label notesLabel;

    private Label adjustmentLabel;

    private System.ComponentModel.IContainer components = null;

    public MessageDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Attached to returnButton.Click in InitializeComponent.
    /// </summary>
    private void ReturnButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the controls are built, then resumed and performed once at the
    /// end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
        descriptionLabel = new Label();
        titleLabel = new Label();
        returnButton = new Button();
        introLabel = new Label();
        notesLabel = new Label();
        adjustmentLabel = new Label();
        SuspendLayout();
        descriptionLabel.AutoSize = true;
        descriptionLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        descriptionLabel.Location = new System.Drawing.Point(39, 117);
        descriptionLabel.Name = "label5";
        descriptionLabel.Size = new System.Drawing.Size(522, 64);
        descriptionLabel.TabIndex = 26;
        descriptionLabel.Text = resources.GetString("label5.Text");
        titleLabel.AutoSize = true;
        titleLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        titleLabel.Location = new System.Drawing.Point(23, 18);
        titleLabel.Name = "label2";
        titleLabel.Size = new System.Drawing.Size(292, 20);
        titleLabel.TabIndex = 25;
        titleLabel.Text = "LorneVex - Suite Version 1.5.6";
        returnButton.Location = new System.Drawing.Point(42, 338);
        returnButton.Name = "Btn_Return";
        returnButton.Size = new System.Drawing.Size(75, 23);
        returnButton.TabIndex = 36;
        returnButton.Text = "Return";
        returnButton.UseVisualStyleBackColor = true;
        returnButton.Click += ReturnButton_Click;
        introLabel.AutoSize = true;
        introLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        introLabel.Location = new System.Drawing.Point(38, 48);
        introLabel.Name = "label3";
        introLabel.Size = new System.Drawing.Size(505, 60);
        introLabel.TabIndex = 38;
        introLabel.Text = "The LorneVex - Suite is our general term for the main application and all the plugins we have already developed.\r\nThese plugins offer a completely new experience of controlling the various transceivers.";
        notesLabel.AutoSize = true;
        notesLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        notesLabel.Location = new System.Drawing.Point(38, 242);
        notesLabel.Name = "label7";
        notesLabel.Size = new System.Drawing.Size(472, 80);
        notesLabel.TabIndex = 39;
        notesLabel.Text = resources.GetString("label7.Text");
        adjustmentLabel.AutoSize = true;
        adjustmentLabel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
        adjustmentLabel.Location = new System.Drawing.Point(38, 193);
        adjustmentLabel.Name = "label1";
        adjustmentLabel.Size = new System.Drawing.Size(478, 40);
        adjustmentLabel.TabIndex = 40;
        adjustmentLabel.Text = "Value adjustment of existing controller elements and/or\r\nsuch\" with an additional graphic display";
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(566, 374);
        Controls.Add(adjustmentLabel);
        Controls.Add(notesLabel);
        Controls.Add(introLabel);
        Controls.Add(returnButton);
        Controls.Add(descriptionLabel);
        Controls.Add(titleLabel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "About";
        Text = "About";
        ResumeLayout(false);
        PerformLayout();
    }
}
