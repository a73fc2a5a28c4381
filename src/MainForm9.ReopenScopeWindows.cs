/*
 * Reopens the scope window from saved settings, checking a menu item and creating a SpectrumForm
 * bound to this form. One stored connection type opens the scope directly when it was left open.
 * Otherwise the saved sampling rate chooses which menu item to check, and an unmatched rate opens
 * nothing.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;


namespace RadioControl
{



	public partial class MainForm9 : Form, IRecordStore
	{
		public void ShowScopeFromSettings()
		{
			if( Settings.Default.ConnectionType == EmbeddedStrings.ReadString( 51021 ) )
			{
				if( Settings.Default.KX3ScopeOpen )
				{
					GaugeTextItem.Checked = true;

					scopeForm = new SpectrumForm( this );
					scopeForm.Show();
				}
			}
			else
			{
				if( Settings.Default.KX3ScopeOpen )
				{
					// The rate is converted to a string so it can be compared with the embedded
					// values below.
					string samplingRate = System.Convert.ToString( Settings.Default.KX3ScopeSamplingRate );

					if( samplingRate == EmbeddedStrings.ReadString( 51494 ) )
					{
						SamplingRateMenuItemC.Checked = true;
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51505 ) )
					{
						SamplingRateMenuItemA.Checked = true;
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51516 ) )
					{
						SamplingRateMenuItemB.Checked = true;
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51527 ) )
					{
						// For this rate, the stored K3Scope value decides which of the two items
						// gets checked.
						if( Settings.Default.K3Scope == EmbeddedStrings.ReadString( 51070 ) || Settings.Default.K3Scope == EmbeddedStrings.ReadString( 51085 ) )
						{
							GaugeTextItem.Checked = true;

						}
						else
						{
							ExportMenuItem.Checked = true;

						}
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51540 ) )
					{
						GaugeTextItem.Checked = true;
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51555 ) )
					{
						GaugeTextItem.Checked = true;
					}
					else if( samplingRate == EmbeddedStrings.ReadString( 51568 ) )
					{
						GaugeTextItem.Checked = true;
					}
					else
					{
						// Leaves scopeForm and all menu items unchanged.
						return;
					}

					scopeForm = new SpectrumForm( this );
					scopeForm.Show();
				}
			}
		}
	}
}
