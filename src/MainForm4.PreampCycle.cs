 using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RadioControl
{
    public partial class MainForm4
    {
            private void HandleButtonClick(object sender, System.EventArgs e)
		{
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (!IsCompact)
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        PreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton3.Text = EmbeddedStrings.ReadString(69864);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                        PreAmp = EmbeddedStrings.ReadString(69848);
                        statusButton3.Text = EmbeddedStrings.ReadString(69873);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                        PreAmp = EmbeddedStrings.ReadString(69830);
                        statusButton3.Text = EmbeddedStrings.ReadString(69857);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                }
                else
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton3.Text = EmbeddedStrings.ReadString(69864);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(69848);
                        statusButton3.Text = EmbeddedStrings.ReadString(69873);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(69830);
                        statusButton3.Text = EmbeddedStrings.ReadString(69857);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                if (!IsCompact)
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(228516))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229293), true);
                        PreAmp = EmbeddedStrings.ReadString(228498);
                        statusButton3.Text = EmbeddedStrings.ReadString(228525);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229304));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(228525))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        PreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton3.Text = EmbeddedStrings.ReadString(69864);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                        PreAmp = EmbeddedStrings.ReadString(69848);
                        statusButton3.Text = EmbeddedStrings.ReadString(69873);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                        PreAmp = EmbeddedStrings.ReadString(69830);
                        statusButton3.Text = EmbeddedStrings.ReadString(228516);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229333));
                        }
                    }
                }
                else
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(228516))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228464);
                        statusButton3.Text = EmbeddedStrings.ReadString(69864);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229373), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(211362);
                        statusButton3.Text = EmbeddedStrings.ReadString(69873);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228455);
                        statusButton3.Text = EmbeddedStrings.ReadString(228516);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(229333));
                        }
                    }
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (!IsCompact)
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        PreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                        PreAmp = EmbeddedStrings.ReadString(69848);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69873))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                        PreAmp = EmbeddedStrings.ReadString(69830);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                }
                else
                {
                    if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228464);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229373), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(211362);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else if (statusButton3.Text == EmbeddedStrings.ReadString(69873))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228455);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                }

            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                    PreAmp = EmbeddedStrings.ReadString(69839);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                    PreAmp = EmbeddedStrings.ReadString(69848);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(69873))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                    PreAmp = EmbeddedStrings.ReadString(69830);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                    }
                }

            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (statusButton3.Text == EmbeddedStrings.ReadString(69857))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                    PreAmp = EmbeddedStrings.ReadString(69839);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(69864))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70788), true);
                    PreAmp = EmbeddedStrings.ReadString(69848);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(69873))
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                    PreAmp = EmbeddedStrings.ReadString(69830);
                    statusButton3.ForeColor = activeColor;
                    statusButton3.FlatStyle = FlatStyle.Standard;
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(17703))
                {
                    if (statusButton3.ForeColor == activeColor)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                        statusButton3.ForeColor = inactiveColor;
                        statusButton3.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                    }
                }
                else if (statusButton3.Text == EmbeddedStrings.ReadString(228491))
                {
                    if (statusButton3.ForeColor == activeColor)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229395), true);
                        statusButton3.ForeColor = inactiveColor;
                        statusButton3.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229406), true);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                    }
                }
            }
            else
            {
                if (!IsCompact)
                {
                    if (statusButton3.ForeColor == inactiveColor)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70799), true);
                        PreAmp = EmbeddedStrings.ReadString(69830);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(70777), true);
                        PreAmp = EmbeddedStrings.ReadString(69839);
                        statusButton3.ForeColor = inactiveColor;
                        statusButton3.FlatStyle = FlatStyle.Popup;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                }
                else
                {
                    if (statusButton3.ForeColor == inactiveColor)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229384), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228455);
                        statusButton3.ForeColor = activeColor;
                        statusButton3.FlatStyle = FlatStyle.Standard;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(229362), true);
                        paSubPreAmp = EmbeddedStrings.ReadString(228464);
                        statusButton3.ForeColor = inactiveColor;
                        statusButton3.FlatStyle = FlatStyle.Popup;
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                }

            }
        }
        }
    }
