/*
 * Reopens the spectrum windows that the saved application settings record as open, and ticks the
 * matching menu item. RestoreOpenWindows reads Settings.Default. The connection type picks one of
 * two paths, and on the second path the saved sampling rate, compared as text against embedded
 * strings, picks which menu item is checked. On each path that opens a window, a new SpectrumForm
 * owned by this form is stored in scopeForm, replacing any earlier reference.
 */
namespace RadioControl
{
    using System;
    using System.Windows.Forms;
    using ElmeLix;
    using ElmeLix.Properties;

    public partial class MainForm8 : Form, IRecordStore
    {
        public void RestoreOpenWindows()
        {
            // If the connection type matches this embedded value and the scope was saved as open,
            // the scope opens here. Every other connection type with the same saved-open flag
            // falls to the else branch.
            if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021) && Settings.Default.KX3ScopeOpen)
            {
                this.Kx3ScopeFifthMenuItem.Checked = true;
                this.scopeForm = new SpectrumForm(this);
                this.scopeForm.Show();

                // SpectrumVfoBForm is only reopened on this path. The sampling-rate path never
                // restores it.
                if (Settings.Default.SpectrumVFOBOpen)
                {
                    this.MenuChannelList.Checked = true;
                    this.SpectrumVfoBForm = new ScopeForm(this);
                    this.SpectrumVfoBForm.Show();
                }
            }
            else if (Settings.Default.KX3ScopeOpen)
            {
                // Convert.ToString turns the saved rate into text so it can be compared with the
                // embedded strings. If no branch matches, no window opens and no menu item is
                // ticked.
                var scopeMaxFrequencyStr = Convert.ToString(Settings.Default.KX3ScopeSamplingRate);

                if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51494))
                {
                    this.KX3ScopeMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51505))
                {
                    this.KX3SamplingMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51516))
                {
                    this.K3ScopeMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51527))
                {
                    // For this rate the K3Scope setting picks between two menu items. Either way
                    // the same SpectrumForm opens.
                    if (Settings.Default.K3Scope == EmbeddedStrings.ReadString(51070) || Settings.Default.K3Scope == EmbeddedStrings.ReadString(51085))
                    {
                        this.Kx3ScopeFifthMenuItem.Checked = true;
                        this.scopeForm = new SpectrumForm(this);
                        this.scopeForm.Show();
                    }
                    else
                    {
                        this.K3ScopeAltMenuItem.Checked = true;
                        this.scopeForm = new SpectrumForm(this);
                        this.scopeForm.Show();
                    }
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51540))
                {
                    // This rate and the next two tick the same menu item as the first path.
                    this.Kx3ScopeFifthMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51555))
                {
                    this.Kx3ScopeFifthMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
                else if (scopeMaxFrequencyStr == EmbeddedStrings.ReadString(51568))
                {
                    this.Kx3ScopeFifthMenuItem.Checked = true;
                    this.scopeForm = new SpectrumForm(this);
                    this.scopeForm.Show();
                }
            }
        }
    }
}
