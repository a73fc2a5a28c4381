/*
 * Presents a fixed, always-on-top dialog that edits automatic-update options for four auxiliary
 * outputs and the AutoSDA100 option, all held in the application's user settings. Values are
 * copied from Settings.Default into the controls when the form is shown and copied back only when
 * Save is clicked. Click handlers keep each panel's Inf box mutually exclusive with its VFO A, VFO
 * B and Band boxes. Every way of leaving the dialog clears the owning form's IsReady flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using ElmeLix.Properties;
namespace RadioControl;

public class AutoSettingsForm : Form
{
    /// <summary>
    /// Owning form, used only to clear its IsReady flag on save, cancel or close.
    /// </summary>
    private MainForm7 mainForm;

    /// <summary>
    /// Holds only the most recent notice window; each Info click replaces the reference.
    /// </summary>
    private RfiNoticeForm noticeForm;

    private Label aux1Label;

    public CheckBox Aux1AutoVfoA;

    public CheckBox Aux1AutoVfoB;

    public CheckBox Aux1AutoBand;

    public CheckBox Aux1AutoInf;

    /// <summary>
    /// Bounded to 500–2000 with a starting value of 500 by InitializeComponent, so a stored rate
    /// outside that range makes the Shown handler throw ArgumentOutOfRangeException.
    /// </summary>
    private NumericUpDown aux1Rate;

    private Label aux1RateLabel;

    private Panel aux1Panel;

    private Panel aux2Panel;

    public CheckBox Aux2AutoVfoA;

    private Label aux2RateLabel;

    private NumericUpDown aux2Rate;

    public CheckBox Aux2AutoInf;

    public CheckBox Aux2AutoBand;

    public CheckBox Aux2AutoVfoB;

    private Label aux2Label;

    private Panel aux3Panel;

    public CheckBox Aux3AutoVfoA;

    private Label aux3RateLabel;

    private NumericUpDown aux3Rate;

    public CheckBox Aux3AutoInf;

    public CheckBox Aux3AutoBand;

    public CheckBox Aux3AutoVfoB;

    private Label aux3Label;

    private Panel aux4Panel;

    public CheckBox Aux4AutoVfoA;

    private Label aux4RateLabel;

    private NumericUpDown aux4Rate;

    public CheckBox Aux4AutoInf;

    public CheckBox Aux4AutoBand;

    public CheckBox Aux4AutoVfoB;

    private Label aux4Label;

    private Label noteLabel;

    public Button SaveButton;

    public new Button CancelButton;

    public Button InfoButton;

    /// <summary>
    /// Placed inside the Aux1 panel, and checking it clears all four Aux1 boxes.
    /// </summary>
    public CheckBox AutoSda100;

    /// <summary>
    /// Public switch; while true, the Info button opens nothing.
    /// </summary>
    public bool SuppressInfo = false;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Controls must exist before the Shown handler writes stored values into them, so
    /// InitializeComponent runs first.
    /// </summary>
    public AutoSettingsForm(MainForm7 mainForm)
    {
        InitializeComponent();
        this.mainForm = mainForm;
    }

    /// <summary>
    /// Runs on the Shown event, overwriting the designer defaults with the stored settings, so
    /// edits left over from a cancelled session are not what the user sees.
    /// </summary>
    private void AutoSettingsForm_Shown(object sender, EventArgs e)
    {
        Aux1AutoVfoA.Checked = Settings.Default.Aux1AutoVFOA;
        Aux2AutoVfoA.Checked = Settings.Default.Aux2AutoVFOA;
        Aux3AutoVfoA.Checked = Settings.Default.Aux3AutoVFOA;
        Aux4AutoVfoA.Checked = Settings.Default.Aux4AutoVFOA;
        Aux1AutoVfoB.Checked = Settings.Default.Aux1AutoVFOB;
        Aux2AutoVfoB.Checked = Settings.Default.Aux2AutoVFOB;
        Aux3AutoVfoB.Checked = Settings.Default.Aux3AutoVFOB;
        Aux4AutoVfoB.Checked = Settings.Default.Aux4AutoVFOB;
        Aux1AutoBand.Checked = Settings.Default.Aux1AutoBand;
        Aux2AutoBand.Checked = Settings.Default.Aux2AutoBand;
        Aux3AutoBand.Checked = Settings.Default.Aux3AutoBand;
        Aux4AutoBand.Checked = Settings.Default.Aux4AutoBand;
        Aux1AutoInf.Checked = Settings.Default.Aux1AutoInf;
        Aux2AutoInf.Checked = Settings.Default.Aux2AutoInf;
        Aux3AutoInf.Checked = Settings.Default.Aux3AutoInf;
        Aux4AutoInf.Checked = Settings.Default.Aux4AutoInf;
        // Rates are decimals; assigning a value below 500 or above 2000 throws instead of
        // clamping.
        aux1Rate.Value = Settings.Default.Aux1AutoRate;
        aux2Rate.Value = Settings.Default.Aux2AutoRate;
        aux3Rate.Value = Settings.Default.Aux3AutoRate;
        aux4Rate.Value = Settings.Default.Aux4AutoRate;
        AutoSda100.Checked = Settings.Default.AutoSDA100;
    }

    /// <summary>
    /// Writes every control back to Settings.Default in the same grouping used when loading.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        Settings.Default.Aux1AutoVFOA = Aux1AutoVfoA.Checked;
        Settings.Default.Aux2AutoVFOA = Aux2AutoVfoA.Checked;
        Settings.Default.Aux3AutoVFOA = Aux3AutoVfoA.Checked;
        Settings.Default.Aux4AutoVFOA = Aux4AutoVfoA.Checked;
        Settings.Default.Aux1AutoVFOB = Aux1AutoVfoB.Checked;
        Settings.Default.Aux2AutoVFOB = Aux2AutoVfoB.Checked;
        Settings.Default.Aux3AutoVFOB = Aux3AutoVfoB.Checked;
        Settings.Default.Aux4AutoVFOB = Aux4AutoVfoB.Checked;
        Settings.Default.Aux1AutoBand = Aux1AutoBand.Checked;
        Settings.Default.Aux2AutoBand = Aux2AutoBand.Checked;
        Settings.Default.Aux3AutoBand = Aux3AutoBand.Checked;
        Settings.Default.Aux4AutoBand = Aux4AutoBand.Checked;
        Settings.Default.Aux1AutoInf = Aux1AutoInf.Checked;
        Settings.Default.Aux2AutoInf = Aux2AutoInf.Checked;
        Settings.Default.Aux3AutoInf = Aux3AutoInf.Checked;
        Settings.Default.Aux4AutoInf = Aux4AutoInf.Checked;
        Settings.Default.Aux1AutoRate = aux1Rate.Value;
        Settings.Default.Aux2AutoRate = aux2Rate.Value;
        Settings.Default.Aux3AutoRate = aux3Rate.Value;
        Settings.Default.Aux4AutoRate = aux4Rate.Value;
        Settings.Default.AutoSDA100 = AutoSda100.Checked;
        // Persists the values before closing; without this call the edits would last only for the
        // current run.
        Settings.Default.Save();
        // Close also raises FormClosing, which clears IsReady a second time; the effect is the
        // same.
        mainForm.IsReady = false;
        Close();
    }

    /// <summary>
    /// Writes nothing back, so the stored settings stay as they were and the next Shown reloads
    /// them.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        mainForm.IsReady = false;
        Close();
    }

    /// <summary>
    /// Each click opens a new modeless notice owned by this form; earlier notices stay open.
    /// </summary>
    private void InfoButton_Click(object sender, EventArgs e)
    {
        if (!SuppressInfo)
        {
            noticeForm = new RfiNoticeForm();
            noticeForm.Show(this);
        }
    }

    /// <summary>
    /// Click fires after the box has toggled, so Checked is the new state. Checking VFO A clears
    /// Inf, and unchecking changes nothing. Setting Checked in code does not raise Click, so these
    /// handlers never trigger each other.
    /// </summary>
    private void Aux1AutoVfoA_Click(object sender, EventArgs e)
    {
        if (Aux1AutoVfoA.Checked)
        {
            Aux1AutoInf.Checked = false;
        }
    }

    private void Aux1AutoVfoB_Click(object sender, EventArgs e)
    {
        if (Aux1AutoVfoB.Checked)
        {
            Aux1AutoInf.Checked = false;
        }
    }

    private void Aux1AutoBand_Click(object sender, EventArgs e)
    {
        if (Aux1AutoBand.Checked)
        {
            Aux1AutoInf.Checked = false;
        }
    }

    /// <summary>
    /// Inf excludes the other three boxes. For example, with VFO A and Band checked, checking Inf
    /// leaves only Inf checked; with Inf already unchecked, nothing changes.
    /// </summary>
    private void Aux1AutoInf_Click(object sender, EventArgs e)
    {
        if (Aux1AutoInf.Checked)
        {
            Aux1AutoVfoA.Checked = false;
            Aux1AutoVfoB.Checked = false;
            Aux1AutoBand.Checked = false;
        }
    }

    /// <summary>
    /// Applies the same exclusivity rule as the Aux1 handlers, to the Aux2 boxes.
    /// </summary>
    private void Aux2AutoVfoA_Click(object sender, EventArgs e)
    {
        if (Aux2AutoVfoA.Checked)
        {
            Aux2AutoInf.Checked = false;
        }
    }

    private void Aux2AutoVfoB_Click(object sender, EventArgs e)
    {
        if (Aux2AutoVfoB.Checked)
        {
            Aux2AutoInf.Checked = false;
        }
    }

    private void Aux2AutoBand_Click(object sender, EventArgs e)
    {
        if (Aux2AutoBand.Checked)
        {
            Aux2AutoInf.Checked = false;
        }
    }

    private void Aux2AutoInf_Click(object sender, EventArgs e)
    {
        if (Aux2AutoInf.Checked)
        {
            Aux2AutoVfoA.Checked = false;
            Aux2AutoVfoB.Checked = false;
            Aux2AutoBand.Checked = false;
        }
    }

    /// <summary>
    /// Applies the same exclusivity rule to the Aux3 boxes.
    /// </summary>
    private void Aux3AutoVfoA_Click(object sender, EventArgs e)
    {
        if (Aux3AutoVfoA.Checked)
        {
            Aux3AutoInf.Checked = false;
        }
    }

    private void Aux3AutoVfoB_Click(object sender, EventArgs e)
    {
        if (Aux3AutoVfoB.Checked)
        {
            Aux3AutoInf.Checked = false;
        }
    }

    private void Aux3AutoBand_Click(object sender, EventArgs e)
    {
        if (Aux3AutoBand.Checked)
        {
            Aux3AutoInf.Checked = false;
        }
    }

    private void Aux3AutoInf_Click(object sender, EventArgs e)
    {
        if (Aux3AutoInf.Checked)
        {
            Aux3AutoVfoA.Checked = false;
            Aux3AutoVfoB.Checked = false;
            Aux3AutoBand.Checked = false;
        }
    }

    /// <summary>
    /// Applies the same exclusivity rule to the Aux4 boxes.
    /// </summary>
    private void Aux4AutoVfoA_Click(object sender, EventArgs e)
    {
        if (Aux4AutoVfoA.Checked)
        {
            Aux4AutoInf.Checked = false;
        }
    }

    private void Aux4AutoVfoB_Click(object sender, EventArgs e)
    {
        if (Aux4AutoVfoB.Checked)
        {
            Aux4AutoInf.Checked = false;
        }
    }

    private void Aux4AutoBand_Click(object sender, EventArgs e)
    {
        if (Aux4AutoBand.Checked)
        {
            Aux4AutoInf.Checked = false;
        }
    }

    private void Aux4AutoInf_Click(object sender, EventArgs e)
    {
        if (Aux4AutoInf.Checked)
        {
            Aux4AutoVfoA.Checked = false;
            Aux4AutoVfoB.Checked = false;
            Aux4AutoBand.Checked = false;
        }
    }

    /// <summary>
    /// Covers every close path, including the title-bar button, so IsReady is cleared even when
    /// neither Save nor Cancel was used.
    /// </summary>
    private void AutoSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        mainForm.IsReady = false;
    }

    /// <summary>
    /// Takes over the whole Aux1 panel by clearing Inf along with VFO A, VFO B and Band.
    /// </summary>
    private void AutoSda100_Click(object sender, EventArgs e)
    {
        if (AutoSda100.Checked)
        {
            Aux1AutoVfoA.Checked = false;
            Aux1AutoVfoB.Checked = false;
            Aux1AutoBand.Checked = false;
            Aux1AutoInf.Checked = false;
        }
    }

    /// <summary>
    /// Disposes the components container when one exists, then lets the base form dispose its child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds four panels with the same layout and a shared spinner range, and wires every Click,
    /// Shown and FormClosing handler. Display names and captions are read from EmbeddedStrings by
    /// index. The form is fixed-size, with no maximize or minimize box.
    /// </summary>
    private void InitializeComponent()
    {
        aux1Label = new Label();
        Aux1AutoVfoA = new CheckBox();
        Aux1AutoVfoB = new CheckBox();
        Aux1AutoBand = new CheckBox();
        Aux1AutoInf = new CheckBox();
        aux1Rate = new NumericUpDown();
        aux1RateLabel = new Label();
        aux1Panel = new Panel();
        aux2Panel = new Panel();
        Aux2AutoVfoA = new CheckBox();
        aux2RateLabel = new Label();
        aux2Rate = new NumericUpDown();
        Aux2AutoInf = new CheckBox();
        Aux2AutoBand = new CheckBox();
        Aux2AutoVfoB = new CheckBox();
        aux2Label = new Label();
        aux3Panel = new Panel();
        Aux3AutoVfoA = new CheckBox();
        aux3RateLabel = new Label();
        aux3Rate = new NumericUpDown();
        Aux3AutoInf = new CheckBox();
        Aux3AutoBand = new CheckBox();
        Aux3AutoVfoB = new CheckBox();
        aux3Label = new Label();
        aux4Panel = new Panel();
        Aux4AutoVfoA = new CheckBox();
        aux4RateLabel = new Label();
        aux4Rate = new NumericUpDown();
        Aux4AutoInf = new CheckBox();
        Aux4AutoBand = new CheckBox();
        Aux4AutoVfoB = new CheckBox();
        aux4Label = new Label();
        noteLabel = new Label();
        SaveButton = new Button();
        CancelButton = new Button();
        InfoButton = new Button();
        AutoSda100 = new CheckBox();
        ((System.ComponentModel.ISupportInitialize)aux1Rate).BeginInit();
        aux1Panel.SuspendLayout();
        aux2Panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)aux2Rate).BeginInit();
        aux3Panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)aux3Rate).BeginInit();
        aux4Panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)aux4Rate).BeginInit();
        SuspendLayout();
        aux1Label.AutoSize = true;
        aux1Label.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        aux1Label.Location = new Point(18, 9);
        aux1Label.Name = EmbeddedStrings.ReadString(3839);
        aux1Label.Size = new Size(112, 16);
        aux1Label.TabIndex = 70;
        aux1Label.Text = EmbeddedStrings.ReadString(3854);
        Aux1AutoVfoA.AutoSize = true;
        Aux1AutoVfoA.Location = new Point(23, 34);
        Aux1AutoVfoA.Name = EmbeddedStrings.ReadString(3883);
        Aux1AutoVfoA.Size = new Size(110, 17);
        Aux1AutoVfoA.TabIndex = 74;
        Aux1AutoVfoA.Text = EmbeddedStrings.ReadString(3922);
        Aux1AutoVfoA.UseVisualStyleBackColor = true;
        Aux1AutoVfoA.Click += Aux1AutoVfoA_Click;
        Aux1AutoVfoB.AutoSize = true;
        Aux1AutoVfoB.Location = new Point(23, 57);
        Aux1AutoVfoB.Name = EmbeddedStrings.ReadString(3953);
        Aux1AutoVfoB.Size = new Size(110, 17);
        Aux1AutoVfoB.TabIndex = 75;
        Aux1AutoVfoB.Text = EmbeddedStrings.ReadString(3992);
        Aux1AutoVfoB.UseVisualStyleBackColor = true;
        Aux1AutoVfoB.Click += Aux1AutoVfoB_Click;
        Aux1AutoBand.AutoSize = true;
        Aux1AutoBand.Location = new Point(23, 80);
        Aux1AutoBand.Name = EmbeddedStrings.ReadString(4023);
        Aux1AutoBand.Size = new Size(72, 17);
        Aux1AutoBand.TabIndex = 76;
        Aux1AutoBand.Text = EmbeddedStrings.ReadString(4052);
        Aux1AutoBand.UseVisualStyleBackColor = true;
        Aux1AutoBand.Click += Aux1AutoBand_Click;
        Aux1AutoInf.AutoSize = true;
        Aux1AutoInf.Location = new Point(23, 103);
        Aux1AutoInf.Name = EmbeddedStrings.ReadString(4071);
        Aux1AutoInf.Size = new Size(60, 17);
        Aux1AutoInf.TabIndex = 77;
        Aux1AutoInf.Text = EmbeddedStrings.ReadString(4098);
        Aux1AutoInf.UseVisualStyleBackColor = true;
        Aux1AutoInf.Click += Aux1AutoInf_Click;
        aux1Rate.Location = new Point(40, 169);
        aux1Rate.Maximum = new decimal([2000, 0, 0, 0]);
        aux1Rate.Minimum = new decimal([500, 0, 0, 0]);
        aux1Rate.Name = EmbeddedStrings.ReadString(4113);
        aux1Rate.Size = new Size(60, 20);
        aux1Rate.TabIndex = 78;
        aux1Rate.TextAlign = HorizontalAlignment.Center;
        aux1Rate.Value = new decimal([500, 0, 0, 0]);
        aux1RateLabel.AutoSize = true;
        aux1RateLabel.Location = new Point(43, 150);
        aux1RateLabel.Name = EmbeddedStrings.ReadString(2506);
        aux1RateLabel.Size = new Size(52, 13);
        aux1RateLabel.TabIndex = 79;
        aux1RateLabel.Text = EmbeddedStrings.ReadString(4128);
        aux1Panel.BorderStyle = BorderStyle.FixedSingle;
        aux1Panel.Controls.Add(AutoSda100);
        aux1Panel.Controls.Add(Aux1AutoVfoA);
        aux1Panel.Controls.Add(aux1RateLabel);
        aux1Panel.Controls.Add(aux1Rate);
        aux1Panel.Controls.Add(Aux1AutoInf);
        aux1Panel.Controls.Add(Aux1AutoBand);
        aux1Panel.Controls.Add(Aux1AutoVfoB);
        aux1Panel.Controls.Add(aux1Label);
        aux1Panel.Location = new Point(6, 12);
        aux1Panel.Name = EmbeddedStrings.ReadString(873);
        aux1Panel.Size = new Size(141, 197);
        aux1Panel.TabIndex = 80;
        aux2Panel.BorderStyle = BorderStyle.FixedSingle;
        aux2Panel.Controls.Add(Aux2AutoVfoA);
        aux2Panel.Controls.Add(aux2RateLabel);
        aux2Panel.Controls.Add(aux2Rate);
        aux2Panel.Controls.Add(Aux2AutoInf);
        aux2Panel.Controls.Add(Aux2AutoBand);
        aux2Panel.Controls.Add(Aux2AutoVfoB);
        aux2Panel.Controls.Add(aux2Label);
        aux2Panel.Location = new Point(154, 12);
        aux2Panel.Name = EmbeddedStrings.ReadString(2260);
        aux2Panel.Size = new Size(141, 197);
        aux2Panel.TabIndex = 81;
        Aux2AutoVfoA.AutoSize = true;
        Aux2AutoVfoA.Location = new Point(23, 34);
        Aux2AutoVfoA.Name = EmbeddedStrings.ReadString(4147);
        Aux2AutoVfoA.Size = new Size(110, 17);
        Aux2AutoVfoA.TabIndex = 74;
        Aux2AutoVfoA.Text = EmbeddedStrings.ReadString(3922);
        Aux2AutoVfoA.UseVisualStyleBackColor = true;
        Aux2AutoVfoA.Click += Aux2AutoVfoA_Click;
        aux2RateLabel.AutoSize = true;
        aux2RateLabel.Location = new Point(38, 150);
        aux2RateLabel.Name = EmbeddedStrings.ReadString(2397);
        aux2RateLabel.Size = new Size(52, 13);
        aux2RateLabel.TabIndex = 79;
        aux2RateLabel.Text = EmbeddedStrings.ReadString(4128);
        aux2Rate.Location = new Point(35, 169);
        aux2Rate.Maximum = new decimal([2000, 0, 0, 0]);
        aux2Rate.Minimum = new decimal([500, 0, 0, 0]);
        aux2Rate.Name = EmbeddedStrings.ReadString(4186);
        aux2Rate.Size = new Size(60, 20);
        aux2Rate.TabIndex = 78;
        aux2Rate.TextAlign = HorizontalAlignment.Center;
        aux2Rate.Value = new decimal([500, 0, 0, 0]);
        Aux2AutoInf.AutoSize = true;
        Aux2AutoInf.Location = new Point(23, 103);
        Aux2AutoInf.Name = EmbeddedStrings.ReadString(4201);
        Aux2AutoInf.Size = new Size(60, 17);
        Aux2AutoInf.TabIndex = 77;
        Aux2AutoInf.Text = EmbeddedStrings.ReadString(4098);
        Aux2AutoInf.UseVisualStyleBackColor = true;
        Aux2AutoInf.Click += Aux2AutoInf_Click;
        Aux2AutoBand.AutoSize = true;
        Aux2AutoBand.Location = new Point(23, 80);
        Aux2AutoBand.Name = EmbeddedStrings.ReadString(4228);
        Aux2AutoBand.Size = new Size(72, 17);
        Aux2AutoBand.TabIndex = 76;
        Aux2AutoBand.Text = EmbeddedStrings.ReadString(4052);
        Aux2AutoBand.UseVisualStyleBackColor = true;
        Aux2AutoBand.Click += Aux2AutoBand_Click;
        Aux2AutoVfoB.AutoSize = true;
        Aux2AutoVfoB.Location = new Point(23, 57);
        Aux2AutoVfoB.Name = EmbeddedStrings.ReadString(4257);
        Aux2AutoVfoB.Size = new Size(110, 17);
        Aux2AutoVfoB.TabIndex = 75;
        Aux2AutoVfoB.Text = EmbeddedStrings.ReadString(3992);
        Aux2AutoVfoB.UseVisualStyleBackColor = true;
        Aux2AutoVfoB.Click += Aux2AutoVfoB_Click;
        aux2Label.AutoSize = true;
        aux2Label.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        aux2Label.Location = new Point(18, 9);
        aux2Label.Name = EmbeddedStrings.ReadString(4296);
        aux2Label.Size = new Size(112, 16);
        aux2Label.TabIndex = 70;
        aux2Label.Text = EmbeddedStrings.ReadString(4309);
        aux3Panel.BorderStyle = BorderStyle.FixedSingle;
        aux3Panel.Controls.Add(Aux3AutoVfoA);
        aux3Panel.Controls.Add(aux3RateLabel);
        aux3Panel.Controls.Add(aux3Rate);
        aux3Panel.Controls.Add(Aux3AutoInf);
        aux3Panel.Controls.Add(Aux3AutoBand);
        aux3Panel.Controls.Add(Aux3AutoVfoB);
        aux3Panel.Controls.Add(aux3Label);
        aux3Panel.Location = new Point(301, 12);
        aux3Panel.Name = EmbeddedStrings.ReadString(4338);
        aux3Panel.Size = new Size(141, 197);
        aux3Panel.TabIndex = 82;
        Aux3AutoVfoA.AutoSize = true;
        Aux3AutoVfoA.Location = new Point(23, 34);
        Aux3AutoVfoA.Name = EmbeddedStrings.ReadString(4351);
        Aux3AutoVfoA.Size = new Size(110, 17);
        Aux3AutoVfoA.TabIndex = 74;
        Aux3AutoVfoA.Text = EmbeddedStrings.ReadString(3922);
        Aux3AutoVfoA.UseVisualStyleBackColor = true;
        Aux3AutoVfoA.Click += Aux3AutoVfoA_Click;
        aux3RateLabel.AutoSize = true;
        aux3RateLabel.Location = new Point(38, 150);
        aux3RateLabel.Name = EmbeddedStrings.ReadString(4390);
        aux3RateLabel.Size = new Size(52, 13);
        aux3RateLabel.TabIndex = 79;
        aux3RateLabel.Text = EmbeddedStrings.ReadString(4128);
        aux3Rate.Location = new Point(35, 169);
        aux3Rate.Maximum = new decimal([2000, 0, 0, 0]);
        aux3Rate.Minimum = new decimal([500, 0, 0, 0]);
        aux3Rate.Name = EmbeddedStrings.ReadString(4403);
        aux3Rate.Size = new Size(60, 20);
        aux3Rate.TabIndex = 78;
        aux3Rate.TextAlign = HorizontalAlignment.Center;
        aux3Rate.Value = new decimal([500, 0, 0, 0]);
        Aux3AutoInf.AutoSize = true;
        Aux3AutoInf.Location = new Point(23, 103);
        Aux3AutoInf.Name = EmbeddedStrings.ReadString(4418);
        Aux3AutoInf.Size = new Size(60, 17);
        Aux3AutoInf.TabIndex = 77;
        Aux3AutoInf.Text = EmbeddedStrings.ReadString(4098);
        Aux3AutoInf.UseVisualStyleBackColor = true;
        Aux3AutoInf.Click += Aux3AutoInf_Click;
        Aux3AutoBand.AutoSize = true;
        Aux3AutoBand.Location = new Point(23, 80);
        Aux3AutoBand.Name = EmbeddedStrings.ReadString(4445);
        Aux3AutoBand.Size = new Size(72, 17);
        Aux3AutoBand.TabIndex = 76;
        Aux3AutoBand.Text = EmbeddedStrings.ReadString(4052);
        Aux3AutoBand.UseVisualStyleBackColor = true;
        Aux3AutoBand.Click += Aux3AutoBand_Click;
        Aux3AutoVfoB.AutoSize = true;
        Aux3AutoVfoB.Location = new Point(23, 57);
        Aux3AutoVfoB.Name = EmbeddedStrings.ReadString(4474);
        Aux3AutoVfoB.Size = new Size(110, 17);
        Aux3AutoVfoB.TabIndex = 75;
        Aux3AutoVfoB.Text = EmbeddedStrings.ReadString(3992);
        Aux3AutoVfoB.UseVisualStyleBackColor = true;
        Aux3AutoVfoB.Click += Aux3AutoVfoB_Click;
        aux3Label.AutoSize = true;
        aux3Label.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        aux3Label.Location = new Point(18, 9);
        aux3Label.Name = EmbeddedStrings.ReadString(4513);
        aux3Label.Size = new Size(112, 16);
        aux3Label.TabIndex = 70;
        aux3Label.Text = EmbeddedStrings.ReadString(4526);
        aux4Panel.BorderStyle = BorderStyle.FixedSingle;
        aux4Panel.Controls.Add(Aux4AutoVfoA);
        aux4Panel.Controls.Add(aux4RateLabel);
        aux4Panel.Controls.Add(aux4Rate);
        aux4Panel.Controls.Add(Aux4AutoInf);
        aux4Panel.Controls.Add(Aux4AutoBand);
        aux4Panel.Controls.Add(Aux4AutoVfoB);
        aux4Panel.Controls.Add(aux4Label);
        aux4Panel.Location = new Point(448, 12);
        aux4Panel.Name = EmbeddedStrings.ReadString(4555);
        aux4Panel.Size = new Size(141, 197);
        aux4Panel.TabIndex = 83;
        Aux4AutoVfoA.AutoSize = true;
        Aux4AutoVfoA.Location = new Point(23, 34);
        Aux4AutoVfoA.Name = EmbeddedStrings.ReadString(4568);
        Aux4AutoVfoA.Size = new Size(110, 17);
        Aux4AutoVfoA.TabIndex = 74;
        Aux4AutoVfoA.Text = EmbeddedStrings.ReadString(3922);
        Aux4AutoVfoA.UseVisualStyleBackColor = true;
        Aux4AutoVfoA.Click += Aux4AutoVfoA_Click;
        aux4RateLabel.AutoSize = true;
        aux4RateLabel.Location = new Point(49, 150);
        aux4RateLabel.Name = EmbeddedStrings.ReadString(4607);
        aux4RateLabel.Size = new Size(52, 13);
        aux4RateLabel.TabIndex = 79;
        aux4RateLabel.Text = EmbeddedStrings.ReadString(4128);
        aux4Rate.Location = new Point(46, 169);
        aux4Rate.Maximum = new decimal([2000, 0, 0, 0]);
        aux4Rate.Minimum = new decimal([500, 0, 0, 0]);
        aux4Rate.Name = EmbeddedStrings.ReadString(4620);
        aux4Rate.Size = new Size(60, 20);
        aux4Rate.TabIndex = 78;
        aux4Rate.TextAlign = HorizontalAlignment.Center;
        aux4Rate.Value = new decimal([500, 0, 0, 0]);
        Aux4AutoInf.AutoSize = true;
        Aux4AutoInf.Location = new Point(23, 103);
        Aux4AutoInf.Name = EmbeddedStrings.ReadString(4635);
        Aux4AutoInf.Size = new Size(60, 17);
        Aux4AutoInf.TabIndex = 77;
        Aux4AutoInf.Text = EmbeddedStrings.ReadString(4098);
        Aux4AutoInf.UseVisualStyleBackColor = true;
        Aux4AutoInf.Click += Aux4AutoInf_Click;
        Aux4AutoBand.AutoSize = true;
        Aux4AutoBand.Location = new Point(23, 80);
        Aux4AutoBand.Name = EmbeddedStrings.ReadString(4662);
        Aux4AutoBand.Size = new Size(72, 17);
        Aux4AutoBand.TabIndex = 76;
        Aux4AutoBand.Text = EmbeddedStrings.ReadString(4052);
        Aux4AutoBand.UseVisualStyleBackColor = true;
        Aux4AutoBand.Click += Aux4AutoBand_Click;
        Aux4AutoVfoB.AutoSize = true;
        Aux4AutoVfoB.Location = new Point(23, 57);
        Aux4AutoVfoB.Name = EmbeddedStrings.ReadString(4691);
        Aux4AutoVfoB.Size = new Size(110, 17);
        Aux4AutoVfoB.TabIndex = 75;
        Aux4AutoVfoB.Text = EmbeddedStrings.ReadString(3992);
        Aux4AutoVfoB.UseVisualStyleBackColor = true;
        Aux4AutoVfoB.Click += Aux4AutoVfoB_Click;
        aux4Label.AutoSize = true;
        aux4Label.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        aux4Label.Location = new Point(18, 9);
        aux4Label.Name = EmbeddedStrings.ReadString(4730);
        aux4Label.Size = new Size(112, 16);
        aux4Label.TabIndex = 70;
        aux4Label.Text = EmbeddedStrings.ReadString(4743);
        noteLabel.AutoSize = true;
        noteLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        noteLabel.Location = new Point(9, 223);
        noteLabel.Name = EmbeddedStrings.ReadString(4772);
        noteLabel.Size = new Size(433, 16);
        noteLabel.TabIndex = 84;
        noteLabel.Text = EmbeddedStrings.ReadString(4785);
        SaveButton.Location = new Point(29, 248);
        SaveButton.Name = EmbeddedStrings.ReadString(4908);
        SaveButton.Size = new Size(78, 23);
        SaveButton.TabIndex = 85;
        SaveButton.Text = EmbeddedStrings.ReadString(4919);
        SaveButton.UseVisualStyleBackColor = true;
        SaveButton.Click += SaveButton_Click;
        CancelButton.Location = new Point(134, 248);
        CancelButton.Name = EmbeddedStrings.ReadString(4924);
        CancelButton.Size = new Size(78, 23);
        CancelButton.TabIndex = 86;
        CancelButton.Text = EmbeddedStrings.ReadString(4943);
        CancelButton.UseVisualStyleBackColor = true;
        CancelButton.Click += CancelButton_Click;
        InfoButton.Location = new Point(495, 248);
        InfoButton.Name = EmbeddedStrings.ReadString(4956);
        InfoButton.Size = new Size(78, 23);
        InfoButton.TabIndex = 87;
        InfoButton.Text = EmbeddedStrings.ReadString(4971);
        InfoButton.UseVisualStyleBackColor = true;
        InfoButton.Click += InfoButton_Click;
        AutoSda100.AutoSize = true;
        AutoSda100.Location = new Point(23, 126);
        AutoSda100.Name = EmbeddedStrings.ReadString(4980);
        AutoSda100.Size = new Size(108, 17);
        AutoSda100.TabIndex = 80;
        AutoSda100.Text = EmbeddedStrings.ReadString(5009);
        AutoSda100.UseVisualStyleBackColor = true;
        AutoSda100.Click += AutoSda100_Click;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(595, 283);
        Controls.Add(InfoButton);
        Controls.Add(CancelButton);
        Controls.Add(SaveButton);
        Controls.Add(noteLabel);
        Controls.Add(aux4Panel);
        Controls.Add(aux3Panel);
        Controls.Add(aux2Panel);
        Controls.Add(aux1Panel);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = EmbeddedStrings.ReadString(5038);
        Text = EmbeddedStrings.ReadString(5055);
        TopMost = true;
        FormClosing += AutoSettingsForm_FormClosing;
        Shown += AutoSettingsForm_Shown;
        ((System.ComponentModel.ISupportInitialize)aux1Rate).EndInit();
        aux1Panel.ResumeLayout(false);
        aux1Panel.PerformLayout();
        aux2Panel.ResumeLayout(false);
        aux2Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)aux2Rate).EndInit();
        aux3Panel.ResumeLayout(false);
        aux3Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)aux3Rate).EndInit();
        aux4Panel.ResumeLayout(false);
        aux4Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)aux4Rate).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
