/*
 * Reopens the spectrum windows that the saved user settings mark as open. One connection-type
 * value gets its own path, which can also reopen the second VFO window. On every other path, the
 * saved sampling rate decides which menu item is ticked before the same spectrum window is shown.
 * The results are kept in the kx3ScopeForm and spectrumVfoForm fields and in the menu check marks.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {









        /// <summary>
        /// Nothing opens unless KX3ScopeOpen is set. If the connection type matches but that flag
        /// is clear, control falls into the else branch, and its repeated flag check stops it
        /// there.
        /// </summary>
        public void RestoreScopeWindows()
        {
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021) && ElmeLix.Properties.Settings.Default.KX3ScopeOpen)
            {
                kx3ScopeMenuItem.Checked = true;
                // The new form is stored in the field so other members of this partial class can
                // reach it, and it receives this form in its constructor.
                kx3ScopeForm = new SpectrumForm(this);
                kx3ScopeForm.Show();
                // The VFO window is restored only on this connection-type path; the else path
                // never reads SpectrumVFOBOpen.
                if (ElmeLix.Properties.Settings.Default.SpectrumVFOBOpen)
                {
                    spectrumVfoMenuItem.Checked = true;
                    spectrumVfoForm = new ScopeForm(this);
                    spectrumVfoForm.Show();
                    return;
                }
            }
            else
            {
                if (ElmeLix.Properties.Settings.Default.KX3ScopeOpen)
                {
                    // The rate setting is turned into text and compared with stored strings. A
                    // rate matching none of the seven values leaves the window closed and no menu
                    // item checked.
                    string text = System.Convert.ToString(ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate);
                    if (text == EmbeddedStrings.ReadString(51494))
                    {
                        Rate1MenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                    else if (text == EmbeddedStrings.ReadString(51505))
                    {
                        Rate2MenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                    else if (text == EmbeddedStrings.ReadString(51516))
                    {
                        Rate3MenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                    else if (text == EmbeddedStrings.ReadString(51527))
                    {
                        // For this rate, the saved K3Scope choice decides which menu item is
                        // ticked; either way, the same SpectrumForm type is opened.
                        if (ElmeLix.Properties.Settings.Default.K3Scope == EmbeddedStrings.ReadString(51070) || ElmeLix.Properties.Settings.Default.K3Scope == EmbeddedStrings.ReadString(51085))
                        {
                            kx3ScopeMenuItem.Checked = true;
                            kx3ScopeForm = new SpectrumForm(this);
                            kx3ScopeForm.Show();
                        }
                        else
                        {
                            K3ScopeMenuItem.Checked = true;
                            kx3ScopeForm = new SpectrumForm(this);
                            kx3ScopeForm.Show();
                        }
                    }
                    else if (text == EmbeddedStrings.ReadString(51540))
                    {
                        // The last three rate values all lead to the same result: the kx3 menu
                        // item is ticked and the spectrum window is shown.
                        kx3ScopeMenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                    else if (text == EmbeddedStrings.ReadString(51555))
                    {
                        kx3ScopeMenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                    else if (text == EmbeddedStrings.ReadString(51568))
                    {
                        kx3ScopeMenuItem.Checked = true;
                        kx3ScopeForm = new SpectrumForm(this);
                        kx3ScopeForm.Show();
                    }
                }
            }
        }
    }
}
