/*
 * Builds the row filter of the shared station view from up to four clauses (a range on SWR, a
 * frequency bound from the radio, a category clause and a status clause), joining them with " And
 * ". Each toggle handler reads a button's ForeColor as its on or off state, flips that style and
 * rebuilds the filter from the flags the other handlers left. Clicking a grid row sends its first
 * cell's value, scaled by 1000, to the radio, and closing the form stores window placement and an
 * open flag in the application settings.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Speech.Synthesis;
using System.Data.SqlClient;

namespace RadioControl
{
	public partial class FilterForm : Form
	{
		private void ApplyStationFilters(object sender, EventArgs e)
		{
			ResetUnusedFlags();
			StatusText = "";
			PendingRefresh = false;
			ClearAllButton.ForeColor = inactiveColor;
			ClearAllButton.FlatStyle = FlatStyle.Popup;
			// A range button not yet showing activeColor means this click turns the range filter
			// on; otherwise the else path turns it off.
			if (RangeFilterButton.ForeColor != activeColor)
			{
				// For example, band values 5 and 10 give "SWR >= 5 And SWR <= 10".
				RangeClause = "SWR >= " + bandValue01 + " And SWR <= " + bandValue02;
				currentFilter = RangeClause;
				if (UseCategoryFilter)
				{
					currentFilter = currentFilter + " And " + CategoryClause;
					if (UseStatusFilter)
					{
						currentFilter = currentFilter + " And " + StatusClause;
					}
				}
				else if (UseStatusFilter)
				{
					currentFilter = RangeClause + " And " + StatusClause;
				}
				filterView.RowFilter = currentFilter;
				RangeFilterApplied = true;
				filtersActive = true;
				// Every band and range button is cleared first, so the range button must be
				// re-highlighted after this call.
				ResetButtonStyles();
				RangeFilterButton.ForeColor = activeColor;
				RangeFilterButton.FlatStyle = FlatStyle.Standard;
				// RangeFilterApplied is already true here, so only the category flag decides
				// whether a distinct Name, Call, Mode table is built.
				if (UseCategoryFilter && RangeFilterApplied)
				{
					FilteredTable = filterView.ToTable(distinct: true, "Name", "Call", "Mode");
					FilterTableReady = true;
				}
				else
				{
					FilterTableReady = false;
				}
				return;
			}
			RangeFilterApplied = false;
			filtersActive = false;
			currentFilter = "";
			if (UseCategoryFilter)
			{
				currentFilter = CategoryClause;
				if (UseStatusFilter)
				{
					currentFilter = currentFilter + " And " + StatusClause;
				}
			}
			else if (UseStatusFilter)
			{
				currentFilter = StatusClause;
			}
			filterView.RowFilter = currentFilter;
			RangeFilterButton.ForeColor = inactiveColor;
			RangeFilterButton.FlatStyle = FlatStyle.Popup;
			if (UseCategoryFilter && RangeFilterApplied)
			{
				FilteredTable = filterView.ToTable(distinct: true, "Name", "Call", "Mode");
				FilterTableReady = true;
			}
			else
			{
				FilterTableReady = false;
			}
		}


		private void ResetButtonStyles()
		{
			Button[] buttons = new Button[]
			{
				RangeFilterButton,
				BandButton01,
				BandButton15,
				BandButton14,
				BandButton13,
				BandButton12,
				BandButton11,
				BandButton10,
				BandButton09,
				BandButton08,
				BandButton07,
				BandButton06,
				BandButton05,
				BandButton04,
				BandButton03,
				BandButton02
			};
			// Popup style with inactiveColor is the "off" look that the toggle handlers test
			// against.
			foreach (Button button in buttons)
			{
				button.ForeColor = inactiveColor;
				button.FlatStyle = FlatStyle.Popup;
			}
		}

		private void ResetUnusedFlags()
		{
		}

		private void OpenLink(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.frequencies.example/Frequencies.html");
			}
			catch (Exception)
			{
			}
		}

		private void ToggleFrequencyFilter(object sender, EventArgs e)
		{
			// ClearAllButton's colour serves as this filter's on/off state.
			if (ClearAllButton.ForeColor != activeColor)
			{
				ClearAllButton.ForeColor = activeColor;
				ClearAllButton.FlatStyle = FlatStyle.Standard;
				PendingRefresh = true;
				string text = radio.GetTitle();
				// The radio title is parsed as a number and divided by 1000, so "7100" becomes
				// "7.1". Invariant culture keeps a '.' decimal point in the filter text.
				StatusText = "Freq >= " + (Convert.ToDouble(text) / 1000.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + EmbeddedStrings.ReadString(73039);
				if (UseCategoryFilter)
				{
					StatusText = StatusText + " And " + CategoryClause;
					filterView.RowFilter = StatusText;
				}
				else
				{
					filterView.RowFilter = StatusText;
				}
				return;
			}
			// Turning off rebuilds the filter from whichever category, range and status clauses
			// are still active, in that order.
			ClearAllButton.ForeColor = inactiveColor;
			ClearAllButton.FlatStyle = FlatStyle.Popup;
			PendingRefresh = false;
			currentFilter = "";
			if (UseCategoryFilter)
			{
				currentFilter = CategoryClause;
				if (RangeFilterApplied)
				{
					currentFilter = currentFilter + " And " + RangeClause;
				}
				if (UseStatusFilter)
				{
					currentFilter = currentFilter + " And " + StatusClause;
				}
			}
			else if (RangeFilterApplied)
			{
				currentFilter = RangeClause;
				if (UseStatusFilter)
				{
					currentFilter = currentFilter + " And " + StatusClause;
				}
			}
			else if (UseStatusFilter)
			{
				currentFilter = StatusClause;
			}
			filterView.RowFilter = currentFilter;
		}

		private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
		{
			// The open flag is stored as false only when the radio reports no changes.
			if (!radio.HasChanges())
			{
				radio.SetReadOnly(false);
				ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = false;
			}
			else
			{
				ElmeLix.Properties.Settings.Default.ShortwaveDBOpen = true;
			}
			// The window is restored before its position and height are read, so a minimized
			// window is not saved with its minimized placement.
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.WindowState = FormWindowState.Normal;
			}
			ElmeLix.Properties.Settings.Default.ShortWaveDBXposition = base.Location.X;
			ElmeLix.Properties.Settings.Default.ShortwaveDBYPosition = base.Location.Y;
			ElmeLix.Properties.Settings.Default.ShortwaveYSize = base.Height;
			FilterTableReady = false;
			ElmeLix.Properties.Settings.Default.Save();
		}

		private void SendFrequencyOnCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (sender is DataGridView)
			{
				try
				{
					// The first cell is taken as a frequency and multiplied by 1000, so 7.1
					// becomes "7100". A header click, an empty cell or a non-numeric value throws
					// and is ignored.
					double num = Convert.ToDouble((sender as DataGridView).Rows[e.RowIndex].Cells[0].Value.ToString()) * 1000.0;
					string frequency = Convert.ToString(num);
					radio.AddTag(frequency);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
