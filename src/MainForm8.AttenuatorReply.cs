/*
 * Sets the reload button's colour, flat style and caption from a status string. The status is
 * compared against embedded strings read through ReadString, and CurrentMode, isAltMode and
 * isSecondaryMode decide which strings are compared and which caption each match shows. A status
 * that matches none of them leaves the button unchanged.
 */
using System;
using System.Windows.Forms;
using static RadioControl.EmbeddedStrings;

namespace RadioControl {
	public partial class MainForm8:Form,IRecordStore {
		/// <summary>
		/// Returns at once while IsActive is false. A call from another thread is passed to the UI
		/// thread through Invoke, which blocks the caller until it finishes, and that second call
		/// checks IsActive again.
		/// </summary>
		private void ApplyStatus(string status) {
			if(IsActive) {
				if(InvokeRequired) {
					// The second call takes the else branch, so the button is only changed on the
					// thread that owns it.
					Invoke(new Action<string>(ApplyStatus),new object[] {status});
				} else {
					// These three modes share one mapping, and their secondary and non-secondary
					// branches compare the same four statuses and set the same captions.
					if(CurrentMode==ReadString(42139)||CurrentMode==ReadString(42068)||CurrentMode==ReadString(54332)) {
						if(!isSecondaryMode) {
							// In every branch the first listed status is the only one that dims
							// the button, with inactiveColor, Popup style and ReadString(128792).
							// Each later match sets activeColor and Standard style.
							if(status==ReadString(69725)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(69734)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(69743)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(69752)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						} else {
							if(status==ReadString(69725)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(69734)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(69743)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(69752)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						}
					} else if(CurrentMode==ReadString(42041)|| isAltMode) {
						// Reached for the ReadString(42041) mode, or whenever isAltMode is set,
						// once none of the three modes above matched. Only its secondary branch
						// differs, because it compares a separate set of status strings.
						if(!isSecondaryMode) {
							if(status==ReadString(69725)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(69734)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(69743)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(69752)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						} else {
							if(status==ReadString(228126)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(228135)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(228144)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(211371)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						}
					} else {
						// Any other mode lands here. It recognises five statuses instead of four,
						// and ReadString(128830) is added as the second caption.
						if(!isSecondaryMode) {
							if(status==ReadString(69725)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(69734)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								// This shifts the captions by one. For example, status
								// ReadString(69734) shows ReadString(79080) in the groups above
								// but ReadString(128830) here.
								ReloadButton.Text=ReadString(128830);
							} else if(status==ReadString(69743)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(69752)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(228153)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						} else {
							// These are the four secondary keys of the isAltMode group, with
							// ReadString(228162) added as the fifth.
							if(status==ReadString(228126)) {
								ReloadButton.ForeColor=inactiveColor;
								ReloadButton.FlatStyle=FlatStyle.Popup;
								ReloadButton.Text=ReadString(128792);
							} else if(status==ReadString(228135)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128830);
							} else if(status==ReadString(228144)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(79080);
							} else if(status==ReadString(211371)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128905);
							} else if(status==ReadString(228162)) {
								ReloadButton.ForeColor=activeColor;
								ReloadButton.FlatStyle=FlatStyle.Standard;
								ReloadButton.Text=ReadString(128951);
							}
						}
					}
				}
			}
		}
	}
}
