/*
 * Builds the serial-port and settings pages of the main form from saved application settings and
 * speaks control names when focus moves. The constructor creates the controls and then fills every
 * port list, matching each against its saved port and baud rate. RestoreSettings places the form,
 * may show a first-run dialog, starts speech if it is enabled, and subscribes OnControlEnter to
 * the controls of five settings pages. It then copies each saved value into its text box, check
 * box or device list. OnControlEnter reads the same SpeechEnable setting on every focus change, so
 * turning speech off in settings silences it at once.
 */
namespace RadioControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ElmeLix.Properties;

    public partial class MainForm7 : Form
    {
        public bool IsReady = false;
        /// <summary>
        /// Starting form position, replaced by the saved SettingsXPosition and SettingsYPosition
        /// when RestoreSettings runs.
        /// </summary>
        private int positionX = 520;
        private int positionY = 120;
        /// <summary>
        /// Index of the first null character found by the most recent TrimAtNull call, or -1 when
        /// that call found none.
        /// </summary>
        private int nullIndex = -1;
        /// <summary>
        /// Text kept by the last TrimAtNull call that found a null character; calls on null-free
        /// input leave this field unchanged.
        /// </summary>
        private string lastResult = "";
        /// <summary>
        /// Stays true while RestoreSettings writes saved values into the controls and becomes false
        /// only after its last assignment, so any code that reads it during those writes sees true.
        /// </summary>
        private bool isFirstLoad = true;
        private IContainer components = null;

        /// <summary>
        /// Builds the form and fills the port lists straight away, before any Load-time restore
        /// runs.
        /// </summary>
        public MainForm7()
        {
            // The combo boxes must exist before PopulatePortLists adds items to them, so this call
            // has to come first.
            this.InitializeComponent();
            this.PopulatePortLists();
        }

        private static bool hasShownOnce = false;

        /// <summary>
        /// Restores the saved state into the form; its event-handler signature lets it be wired to
        /// a form event, and it should run only once per form because each run adds another Enter
        /// subscription to every page control.
        /// </summary>
        private void RestoreSettings(object sender, EventArgs eventArgs)
        {
            this.positionX = ElmeLix.Properties.Settings.Default.SettingsXPosition;
            this.positionY = ElmeLix.Properties.Settings.Default.SettingsYPosition;
            Point e = new Point(this.positionX, this.positionY);
            e = new Point(this.positionX, this.positionY);
            // Setting Location moves the form to the saved coordinates, for example X 520 and Y
            // 120 when the saved values equal the field defaults.
            base.Location = e;
            SpeechStartupForm ac;
            // On first run a SpeechStartupForm is shown modally with this form as its argument, so
            // the rest of the restore waits until that dialog closes.
            if (ElmeLix.Properties.Settings.Default.FirstRun)
            {
                ac = new SpeechStartupForm(this);
                // The branch body is empty, so OK and any other result both carry on with the same
                // steps below.
                if (ac.ShowDialog() == DialogResult.OK)
                {
                }
            }
            // Voice and speed controls are restored only when speech is enabled; otherwise they
            // keep their designer values.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                this.voiceComboBox.Text = ElmeLix.Properties.Settings.Default.SpeechVoice;
                SpeechAnnouncer.SetVoice(ElmeLix.Properties.Settings.Default.SpeechVoice);
                // Pending speech is cancelled first so the greeting from the embedded string table
                // is heard at once instead of after queued text.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(0x52b3));
                // The saved speed is converted to decimal for the NumericUpDown, which throws
                // ArgumentOutOfRangeException if the value lies outside its Minimum and Maximum.
                this.speedNumeric.Value = (decimal) ElmeLix.Properties.Settings.Default.SpeechSpeed;
            }
            // Only the direct children of each page are subscribed; controls nested inside a group
            // box or panel on a page raise no announcement unless wired elsewhere.
            foreach (Control control in this.settingsPage1.Controls)
            {
                control.Enter += new EventHandler(this.OnControlEnter);
            }
            foreach (Control control in this.settingsPage2.Controls)
            {
                control.Enter += new EventHandler(this.OnControlEnter);
            }
            foreach (Control control in this.settingsPage3.Controls)
            {
                control.Enter += new EventHandler(this.OnControlEnter);
            }
            foreach (Control control in this.settingsPage4.Controls)
            {
                control.Enter += new EventHandler(this.OnControlEnter);
            }
            foreach (Control control in this.settingsPage5.Controls)
            {
                control.Enter += new EventHandler(this.OnControlEnter);
            }
            // Saved strings are copied one to one into the twenty macro label boxes with no
            // checking, so an empty setting gives an empty box.
            this.macro1LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro1Label;
            this.macro2LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro2Label;
            this.macro3LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro3Label;
            this.macro4LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro4Label;
            this.macro5LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro5Label;
            this.macro6LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro6Label;
            this.macro7LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro7Label;
            this.macro8LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro8Label;
            this.macro9LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro9Label;
            this.macro10LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro10Label;
            this.macro11LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro11Label;
            this.macro12LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro12Label;
            this.macro13LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro13Label;
            this.macro14LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro14Label;
            this.macro15LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro15Label;
            this.macro16LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro16Label;
            this.macro17LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro17Label;
            this.macro18LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro18Label;
            this.macro19LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro19Label;
            this.macro20LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Macro20Label;
            // Macro bodies follow in the same numbering, so macroN label and macroN text always
            // come from settings with the same N.
            this.macro1TextBox.Text = ElmeLix.Properties.Settings.Default.Macro1;
            this.macro2TextBox.Text = ElmeLix.Properties.Settings.Default.Macro2;
            this.macro3TextBox.Text = ElmeLix.Properties.Settings.Default.Macro3;
            this.macro4TextBox.Text = ElmeLix.Properties.Settings.Default.Macro4;
            this.macro5TextBox.Text = ElmeLix.Properties.Settings.Default.Macro5;
            this.macro6TextBox.Text = ElmeLix.Properties.Settings.Default.Macro6;
            this.macro7TextBox.Text = ElmeLix.Properties.Settings.Default.Macro7;
            this.macro8TextBox.Text = ElmeLix.Properties.Settings.Default.Macro8;
            this.macro9TextBox.Text = ElmeLix.Properties.Settings.Default.Macro9;
            this.macro10TextBox.Text = ElmeLix.Properties.Settings.Default.Macro10;
            this.macro11TextBox.Text = ElmeLix.Properties.Settings.Default.Macro11;
            this.macro12TextBox.Text = ElmeLix.Properties.Settings.Default.Macro12;
            this.macro13TextBox.Text = ElmeLix.Properties.Settings.Default.Macro13;
            this.macro14TextBox.Text = ElmeLix.Properties.Settings.Default.Macro14;
            this.macro15TextBox.Text = ElmeLix.Properties.Settings.Default.Macro15;
            this.macro16TextBox.Text = ElmeLix.Properties.Settings.Default.Macro16;
            this.macro17TextBox.Text = ElmeLix.Properties.Settings.Default.Macro17;
            this.macro18TextBox.Text = ElmeLix.Properties.Settings.Default.Macro18;
            this.macro19TextBox.Text = ElmeLix.Properties.Settings.Default.Macro19;
            this.macro20TextBox.Text = ElmeLix.Properties.Settings.Default.Macro20;
            // Scope labels and scope macros form ten pairs numbered 1 to 10, restored in two
            // passes with the same numbering.
            this.scope1LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope1LBL;
            this.scope2LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope2LBL;
            this.scope3LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope3LBL;
            this.scope4LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope4LBL;
            this.scope5LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope5LBL;
            this.scope6LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope6LBL;
            this.scope7LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope7LBL;
            this.scope8LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope8LBL;
            this.scope9LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope9LBL;
            this.scope10LabelTextBox.Text = ElmeLix.Properties.Settings.Default.Scope10LBL;
            this.scope1MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope1Macro;
            this.scope2MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope2Macro;
            this.scope3MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope3Macro;
            this.scope4MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope4Macro;
            this.scope5MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope5Macro;
            this.scope6MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope6Macro;
            this.scope7MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope7Macro;
            this.scope8MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope8Macro;
            this.scope9MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope9Macro;
            this.scope10MacroTextBox.Text = ElmeLix.Properties.Settings.Default.Scope10Macro;
            // Assigning Checked can raise any CheckedChanged handler on these boxes; such handlers
            // run while isFirstLoad is still true.
            this.cwSkimmerCheckBox.Checked = ElmeLix.Properties.Settings.Default.CWSkimmer;
            this.f1MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F1Macro;
            this.f2MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F2Macro;
            this.f3MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F3Macro;
            this.f4MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F4Macro;
            this.f5MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F5Macro;
            this.f6MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F6Macro;
            this.f7MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F7Macro;
            this.f8MacroTextBox.Text = ElmeLix.Properties.Settings.Default.F8Macro;
            this.autoUpdateCheckBox.Checked = ElmeLix.Properties.Settings.Default.AutoUpdateCheck;
            this.udpStreamNameTextBox.Text = ElmeLix.Properties.Settings.Default.UDP_StreamName;
            this.udpIPAddressTextBox.Text = ElmeLix.Properties.Settings.Default.UDP_IPAddress;
            // The port setting is numeric and is shown as text, so a saved 5000 appears as "5000"
            // in the box.
            this.udpPortTextBox.Text = Convert.ToString(ElmeLix.Properties.Settings.Default.UDP_Port);
            this.udpDataPointsTextBox.Text = ElmeLix.Properties.Settings.Default.UDP_DataPoints;
            this.udpFrameRateTextBox.Text = ElmeLix.Properties.Settings.Default.UDP_FrameRate;
            this.auxCat1TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat1Tag;
            this.auxCat2TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat2Tag;
            this.auxCat3TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat3Tag;
            this.auxCat4TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat4Tag;
            this.auxCat5TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat5Tag;
            this.auxCat6TagTextBox.Text = ElmeLix.Properties.Settings.Default.AuxCat6Tag;
            this.launch1CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch1CloseOnExit;
            this.launch2CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch2CloseOnExit;
            this.launch3CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch3CloseOnExit;
            this.launch4CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch4CloseOnExit;
            this.launch5CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch5CloseOnExit;
            this.launch6CloseOnExitCheckBox.Checked = ElmeLix.Properties.Settings.Default.Launch6CloseOnExit;
            this.autoLaunch1CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch1CommandLine;
            this.autoLaunch2CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch2CommandLine;
            this.autoLaunch3CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch3CommandLine;
            this.autoLaunch4CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch4CommandLine;
            this.autoLaunch5CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch5CommandLine;
            this.autoLaunch6CommandLineTextBox.Text = ElmeLix.Properties.Settings.Default.AutoLaunch6CommandLine;
            this.startupMacroTextBox.Text = ElmeLix.Properties.Settings.Default.StartupMacro;
            // Both branches leave the box equal to AutoShutDown, the same result as assigning the
            // setting directly.
            if (ElmeLix.Properties.Settings.Default.AutoShutDown)
            {
                this.autoShutDownCheckBox.Checked = true;
            }
            else
            {
                this.autoShutDownCheckBox.Checked = false;
            }
            this.ftdx9000MPCheckBox.Checked = ElmeLix.Properties.Settings.Default.FTDX9000MP;
            this.spaceBarTransmitCheckBox.Checked = ElmeLix.Properties.Settings.Default.SpaceBarTransmit;
            this.enableKpodCheckBox.Checked = ElmeLix.Properties.Settings.Default.EnableKPOD;
            this.speechEnableCheckBox.Checked = ElmeLix.Properties.Settings.Default.SpeechEnable;
            this.playbackCheckBox.Checked = ElmeLix.Properties.Settings.Default.VoicePlayBackEnabled;
            this.sculanIPAddressTextBox.Text = ElmeLix.Properties.Settings.Default.SculanIPAddress;
            this.sculanUserIDTextBox.Text = ElmeLix.Properties.Settings.Default.SculanUserID;
            // The saved value is placed into the text box as stored.
            this.sculanPasswordTextBox.Text = ElmeLix.Properties.Settings.Default.SculanPassword;
            this.customPipeNameTextBox.Text = ElmeLix.Properties.Settings.Default.CustomPipeName;
            // Each device list is filled before its saved name is selected, since SelectItemByName
            // can only choose among items already present; the receive device uses the output list
            // and the transmit and external devices use the input list.
            this.PopulateOutputDevices();
            this.SelectItemByName(this.receiveDeviceComboBox, ElmeLix.Properties.Settings.Default.AudioReceiveDevice);
            this.PopulateInputDevices();
            this.SelectItemByName(this.transmitDeviceComboBox, ElmeLix.Properties.Settings.Default.AudioTransmitDevice);
            this.PopulateInputDevices();
            this.SelectItemByName(this.externalInputComboBox, ElmeLix.Properties.Settings.Default.ExternalAudioInput);
            this.scuControlPortTextBox.Text = ElmeLix.Properties.Settings.Default.ScuControlPort;
            this.scuCatPortTextBox.Text = ElmeLix.Properties.Settings.Default.ScuCatPort;
            this.scuAudioPortTextBox.Text = ElmeLix.Properties.Settings.Default.ScuAudioPort;
            this.scuScopePortTextBox.Text = ElmeLix.Properties.Settings.Default.ScuScopePort;
            // Cleared only after every control holds its saved value.
            this.isFirstLoad = false;
        }

        /// <summary>
        /// Speaks the accessible name of a newly focused control plus its state or text when speech
        /// is enabled; control types other than those tested below produce no speech and cancel
        /// nothing.
        /// </summary>
        private void OnControlEnter(object sender, EventArgs eventArgs)
        {
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                // AccessibleName is the spoken prefix; every branch below speaks nothing when it
                // is null or empty.
                string str = ((Control) sender).AccessibleName;
                // Button, CheckBox and RadioButton each derive from ButtonBase and not from one
                // another, so this test matches plain buttons only and the order of these three
                // branches does not change the result.
                if (sender is Button)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        // Speech is cancelled for every plain button, even one that is then left
                        // silent.
                        SpeechAnnouncer.CancelSpeech();
                        if (!string.IsNullOrEmpty(str))
                        {
                            Button button = (Button) sender;
                            // Only the connect button is announced, as an embedded prefix, its
                            // current caption and an embedded suffix; any other plain button just
                            // stops the current speech.
                            if (button == this.ConnectButton)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(0x3b8b3) + button.Text + EmbeddedStrings.ReadString(0x3b8d2));
                            }
                        }
                    }
                }
                else if (sender is CheckBox)
                {
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        if (!string.IsNullOrEmpty(str))
                        {
                            CheckBox box = (CheckBox) sender;
                            // The suffix depends on Checked and comes from one of two fixed
                            // embedded keys, for example a box named "Auto update " that is
                            // checked speaks that name followed by the string for key 0x1fcef.
                            if (box.Checked)
                            {
                                SpeechAnnouncer.Speak(str + EmbeddedStrings.ReadString(0x1fcef));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(str + EmbeddedStrings.ReadString(0x20062));
                            }
                        }
                    }
                }
                else if (sender is RadioButton)
                {
                    SpeechAnnouncer.CancelSpeech();
                    if (!string.IsNullOrEmpty(str))
                    {
                        RadioButton button2 = (RadioButton) sender;
                        if (button2.Checked)
                        {
                            // Radio buttons use the same two keys as check boxes, so both control
                            // types announce their state with the same words.
                            SpeechAnnouncer.Speak(str + EmbeddedStrings.ReadString(0x1fcef));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(str + EmbeddedStrings.ReadString(0x20062));
                        }
                    }
                }
                else if (sender is TextBox)
                {
                    SpeechAnnouncer.CancelSpeech();
                    if (!string.IsNullOrEmpty(str))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        // The name is joined to the box contents with nothing in between, so a
                        // name of "Port " and text "5000" is spoken as "Port 5000".
                        SpeechAnnouncer.Speak(str + (sender as TextBox).Text);
                    }
                }
                else if (sender is ComboBox)
                {
                    SpeechAnnouncer.CancelSpeech();
                    if (!string.IsNullOrEmpty(str))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        // Uses the displayed Text rather than SelectedItem, so typed text that
                        // matches no item is spoken as well.
                        SpeechAnnouncer.Speak(str + (sender as ComboBox).Text);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the part of value before its first null character, for example "COM3\0\0" gives
        /// index 4 and returns "COM3", while text without a null is returned as is; a null argument
        /// throws NullReferenceException at IndexOf.
        /// </summary>
        private string TrimAtNull(string value)
        {
            this.nullIndex = value.IndexOf('\0');
            if (this.nullIndex == -1)
            {
                return value;
            }
            this.lastResult = value.Substring(0, this.nullIndex);
            return this.lastResult;
        }

        /// <summary>
        /// Fills the main port list and six auxiliary port lists from the system's current port
        /// names and selects each saved port and baud rate; items are appended, so a second call
        /// would list every port twice.
        /// </summary>
        public void PopulatePortLists()
        {
            string comPort = ElmeLix.Properties.Settings.Default.ComPort;
            // ComboBox matches SelectedItem by equality against its existing items, so the saved
            // baud rate is chosen only when an item of the same type and value is already in the
            // list.
            this.BaudRateComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.BaudRate;
            // The names come in the order the system returns them and are added unsorted.
            string[] portNames = SerialPort.GetPortNames();
            foreach (string str2 in portNames)
            {
                int num3 = this.channelComboBox.Items.Add(str2);
            }
            // The saved port is selected only after the names are added, so it can be found among
            // them; a port that is no longer present matches no item.
            this.channelComboBox.SelectedItem = comPort;
            string aUXComPort = ElmeLix.Properties.Settings.Default.AUXComPort;
            string[] strArray3 = SerialPort.GetPortNames();
            // Each auxiliary list repeats the main pattern with its own baud rate setting, its own
            // port setting and a fresh GetPortNames snapshot.
            this.auxBaudRateComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate;
            foreach (string str4 in strArray3)
            {
                int num3 = this.auxComPortComboBox.Items.Add(str4);
            }
            this.auxComPortComboBox.SelectedItem = aUXComPort;
            string str5 = ElmeLix.Properties.Settings.Default.AUXComPort2;
            string[] strArray5 = SerialPort.GetPortNames();
            this.auxBaudRate2ComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate2;
            foreach (string str6 in strArray5)
            {
                int num3 = this.auxComPort2ComboBox.Items.Add(str6);
            }
            this.auxComPort2ComboBox.SelectedItem = str5;
            string str7 = ElmeLix.Properties.Settings.Default.AUXComPort3;
            string[] strArray7 = SerialPort.GetPortNames();
            this.auxBaudRate3ComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate3;
            foreach (string str8 in strArray7)
            {
                int num3 = this.auxComPort3ComboBox.Items.Add(str8);
            }
            this.auxComPort3ComboBox.SelectedItem = str7;
            string str9 = ElmeLix.Properties.Settings.Default.AUXComPort4;
            string[] strArray9 = SerialPort.GetPortNames();
            this.auxBaudRate4ComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate4;
            foreach (string str10 in strArray9)
            {
                int num3 = this.auxComPort4ComboBox.Items.Add(str10);
            }
            this.auxComPort4ComboBox.SelectedItem = str9;
            string str11 = ElmeLix.Properties.Settings.Default.AUXComPort5;
            string[] strArray11 = SerialPort.GetPortNames();
            this.auxBaudRate5ComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate5;
            foreach (string str12 in strArray11)
            {
                // The index returned by Add is not needed, as in the other loops, where it is
                // stored and not used.
                this.auxComPort5ComboBox.Items.Add(str12);
            }
            this.auxComPort5ComboBox.SelectedItem = str11;
            string str13 = ElmeLix.Properties.Settings.Default.AUXComPort6;
            string[] strArray13 = SerialPort.GetPortNames();
            this.auxBaudRate6ComboBox.SelectedItem = ElmeLix.Properties.Settings.Default.AUXBaudRate6;
            foreach (string str14 in strArray13)
            {
                int num3 = this.auxComPort6ComboBox.Items.Add(str14);
            }
            // The sixth auxiliary port is selected last, which completes the lists that the
            // constructor fills.
            this.auxComPort6ComboBox.SelectedItem = str13;
        }
    }
}
