/*
 * Five click handlers each toggle a range filter on the shared filterView, one per band button,
 * each with its own pair of band values. Turning a band on builds a range clause from its pair and
 * joins it with the category and status clauses when those are enabled. It then writes the result
 * to RowFilter, sets RangeFilterApplied and its own field, and restyles the buttons. Turning a
 * band off rebuilds the filter from the category and status clauses alone and dims the button. On
 * or off is read from the button's ForeColor rather than from any field, so the button colours
 * hold the toggle state.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class FilterForm : Form
	{
		/// <summary>
		/// Handles BandButton07 with bandValue21 and bandValue22 as its range pair and
		/// firstRangeChecked as its marker. The other four handlers repeat this body with a
		/// different button, value pair and field.
		/// </summary>
		private void ApplyFirstRangeFilter(object sender, EventArgs e)
		{
			// These resets run on both the on and off paths, so every band click clears StatusText
			// and PendingRefresh and dims ClearAllButton before the filter changes.
			this.ResetUnusedFlags();
			this.StatusText = "";
			this.PendingRefresh = false;
			this.ClearAllButton.ForeColor = this.inactiveColor;
			this.ClearAllButton.FlatStyle = FlatStyle.Popup;
			// Any ForeColor other than activeColor, including the starting colour, counts as off,
			// so this branch turns the band on.
			if (this.BandButton07.ForeColor != this.activeColor)
			{
				// string.Concat over an object array calls ToString on each element and treats
				// null as empty. With bandValue21 = 5 and bandValue22 = 9, the clause is the
				// 106362 fragment, "5", the 106405 fragment and "9", joined with nothing added
				// between them.
				this.RangeClause = string.Concat(new object[]
				{
					EmbeddedStrings.ReadString(106362),
					this.bandValue21,
					EmbeddedStrings.ReadString(106405),
					this.bandValue22
				});
				// The two enable flags give four results, each piece separated by the 106274
				// fragment: range alone; range and category; range, category and status; or range
				// and status.
				this.currentFilter = this.RangeClause;
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						// RangeClause still equals currentFilter here, so this gives the same text
						// as appending to currentFilter.
						this.currentFilter = this.RangeClause + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				// RowFilter is set only after every clause is joined, so the view is filtered once
				// with the complete expression.
				this.filterView.RowFilter = this.currentFilter;
				this.RangeFilterApplied = true;
				this.firstRangeChecked = true;
				// This call comes before this button is recoloured, so the button's active look is
				// set last and the call cannot overwrite it.
				this.ResetButtonStyles();
				this.BandButton07.ForeColor = this.activeColor;
				this.BandButton07.FlatStyle = FlatStyle.Standard;
				// RangeFilterApplied was just set true, so the table is rebuilt exactly when the
				// category filter is enabled.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					// ToTable with true keeps only distinct rows over the three named columns of
					// the filtered view. The result goes to a static field shared by every
					// FilterForm.
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
			else
			{
				// The off path drops only the range part. ResetButtonStyles is not called, so the
				// other buttons keep their current styles.
				this.RangeFilterApplied = false;
				this.firstRangeChecked = false;
				// With neither category nor status enabled, this empty string becomes the
				// RowFilter, and the view shows every row.
				this.currentFilter = "";
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.BandButton07.ForeColor = this.inactiveColor;
				this.BandButton07.FlatStyle = FlatStyle.Popup;
				// RangeFilterApplied was cleared above, so this test is never true here.
				// FilterTableReady always ends false, and FilteredTable keeps its earlier value.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
		}

		/// <summary>
		/// Same toggle for BandButton08, with bandValue19 and bandValue20 as its range pair and
		/// flag10 as its marker.
		/// </summary>
		private void ApplySecondRangeFilter(object sender, EventArgs e)
		{
			this.ResetUnusedFlags();
			this.StatusText = "";
			this.PendingRefresh = false;
			this.ClearAllButton.ForeColor = this.inactiveColor;
			this.ClearAllButton.FlatStyle = FlatStyle.Popup;
			// Only this button's colour is tested. If another band is already on, this click
			// overwrites RangeClause instead of adding a second range clause.
			if (this.BandButton08.ForeColor != this.activeColor)
			{
				this.RangeClause = string.Concat(new object[]
				{
					EmbeddedStrings.ReadString(106362),
					this.bandValue19,
					EmbeddedStrings.ReadString(106405),
					this.bandValue20
				});
				this.currentFilter = this.RangeClause;
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.RangeClause + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.RangeFilterApplied = true;
				// flag10 is set only here and cleared only in the off path below.
				this.flag10 = true;
				this.ResetButtonStyles();
				this.BandButton08.ForeColor = this.activeColor;
				this.BandButton08.FlatStyle = FlatStyle.Standard;
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
			else
			{
				// All five handlers share RangeFilterApplied, so this clears it whichever band set
				// it.
				this.RangeFilterApplied = false;
				this.flag10 = false;
				this.currentFilter = "";
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.BandButton08.ForeColor = this.inactiveColor;
				this.BandButton08.FlatStyle = FlatStyle.Popup;
				// This is always false after the line that cleared RangeFilterApplied, so
				// FilterTableReady ends false.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
		}

		/// <summary>
		/// BandButton09 toggle, with bandValue17 and bandValue18 as its range pair and flag09 as
		/// its marker.
		/// </summary>
		private void ApplyThirdRangeFilter(object sender, EventArgs e)
		{
			this.ResetUnusedFlags();
			this.StatusText = "";
			this.PendingRefresh = false;
			this.ClearAllButton.ForeColor = this.inactiveColor;
			this.ClearAllButton.FlatStyle = FlatStyle.Popup;
			if (this.BandButton09.ForeColor != this.activeColor)
			{
				// The fragment order matches the other handlers, so all five clauses differ only
				// in their two values.
				this.RangeClause = string.Concat(new object[]
				{
					EmbeddedStrings.ReadString(106362),
					this.bandValue17,
					EmbeddedStrings.ReadString(106405),
					this.bandValue18
				});
				this.currentFilter = this.RangeClause;
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.RangeClause + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.RangeFilterApplied = true;
				// flag09 follows this button's on state, while RangeFilterApplied is shared with
				// the other bands.
				this.flag09 = true;
				this.ResetButtonStyles();
				this.BandButton09.ForeColor = this.activeColor;
				this.BandButton09.FlatStyle = FlatStyle.Standard;
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
			else
			{
				// Turning off resets both the shared flag and flag09 before the filter is rebuilt.
				this.RangeFilterApplied = false;
				this.flag09 = false;
				this.currentFilter = "";
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.BandButton09.ForeColor = this.inactiveColor;
				this.BandButton09.FlatStyle = FlatStyle.Popup;
				// Never true here, since RangeFilterApplied is false on this path.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
		}

		/// <summary>
		/// BandButton10 toggle, with bandValue15 and bandValue16 as its range pair and flag08 as
		/// its marker.
		/// </summary>
		private void ApplyFourthRangeFilter(object sender, EventArgs e)
		{
			this.ResetUnusedFlags();
			this.StatusText = "";
			this.PendingRefresh = false;
			this.ClearAllButton.ForeColor = this.inactiveColor;
			this.ClearAllButton.FlatStyle = FlatStyle.Popup;
			if (this.BandButton10.ForeColor != this.activeColor)
			{
				this.RangeClause = string.Concat(new object[]
				{
					EmbeddedStrings.ReadString(106362),
					this.bandValue15,
					EmbeddedStrings.ReadString(106405),
					this.bandValue16
				});
				this.currentFilter = this.RangeClause;
				// When category is enabled, status is added after it. When category is off, the
				// else branch joins status directly to the range.
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.RangeClause + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.RangeFilterApplied = true;
				// flag08 belongs to BandButton10 and not to the button numbered 08.
				this.flag08 = true;
				this.ResetButtonStyles();
				this.BandButton10.ForeColor = this.activeColor;
				this.BandButton10.FlatStyle = FlatStyle.Standard;
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
			else
			{
				// Clears RangeFilterApplied and flag08. Category and status are rebuilt from their
				// stored clauses, not parsed out of the old filter.
				this.RangeFilterApplied = false;
				this.flag08 = false;
				this.currentFilter = "";
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.BandButton10.ForeColor = this.inactiveColor;
				this.BandButton10.FlatStyle = FlatStyle.Popup;
				// Never true on this path, so FilterTableReady is set false.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
		}

		/// <summary>
		/// BandButton11 toggle, with bandValue13 and bandValue14 as its range pair and
		/// fifthRangeChecked as its marker. Across the five handlers, the value pair numbers fall
		/// by two as the button number rises: 07 uses 21/22, and 11 uses 13/14.
		/// </summary>
		private void ApplyFifthRangeFilter(object sender, EventArgs e)
		{
			this.ResetUnusedFlags();
			this.StatusText = "";
			this.PendingRefresh = false;
			this.ClearAllButton.ForeColor = this.inactiveColor;
			this.ClearAllButton.FlatStyle = FlatStyle.Popup;
			if (this.BandButton11.ForeColor != this.activeColor)
			{
				this.RangeClause = string.Concat(new object[]
				{
					EmbeddedStrings.ReadString(106362),
					this.bandValue13,
					EmbeddedStrings.ReadString(106405),
					this.bandValue14
				});
				this.currentFilter = this.RangeClause;
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.RangeClause + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				// This applies the combined range, category and status filter at once.
				this.filterView.RowFilter = this.currentFilter;
				this.RangeFilterApplied = true;
				this.fifthRangeChecked = true;
				// The same order as the other handlers: the shared style reset comes first, then
				// this button is highlighted.
				this.ResetButtonStyles();
				this.BandButton11.ForeColor = this.activeColor;
				this.BandButton11.FlatStyle = FlatStyle.Standard;
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
			else
			{
				// Off path for the last band, which mirrors the four above.
				this.RangeFilterApplied = false;
				this.fifthRangeChecked = false;
				this.currentFilter = "";
				if (this.UseCategoryFilter)
				{
					this.currentFilter = this.CategoryClause;
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.currentFilter + EmbeddedStrings.ReadString(106274) + this.StatusClause;
					}
				}
				else
				{
					if (this.UseStatusFilter)
					{
						this.currentFilter = this.StatusClause;
					}
				}
				this.filterView.RowFilter = this.currentFilter;
				this.BandButton11.ForeColor = this.inactiveColor;
				this.BandButton11.FlatStyle = FlatStyle.Popup;
				// Always false here, so the static table flag is cleared while FilteredTable keeps
				// its last value.
				if (this.UseCategoryFilter && this.RangeFilterApplied)
				{
					FilterForm.FilteredTable = this.filterView.ToTable(true, new string[]
					{
						EmbeddedStrings.ReadString(106285),
						EmbeddedStrings.ReadString(106241),
						EmbeddedStrings.ReadString(106106)
					});
					FilterForm.FilterTableReady = true;
				}
				else
				{
					FilterForm.FilterTableReady = false;
				}
			}
		}
	}
}
