/*
 * Five band buttons each switch a range condition on a shared DataView's RowFilter, and a reset
 * handler clears every filter. Each toggle handler uses its own button's ForeColor as its on/off
 * state. When the button is not activeColor, the handler builds RangeClause from a pair of
 * bandValue fields, joins CategoryClause and StatusClause if their Use flags are set, applies the
 * result and marks only that button active. Otherwise it rebuilds the filter without a range and
 * greys the button. Both paths set FilteredTable and FilterTableReady from UseCategoryFilter and
 * RangeFilterApplied.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class FilterForm : Form
    {
        /// <summary>
        /// Returns the shared filter state to its starting values: the view filter, the three
        /// Use/Applied flags, the button styles, the criteria text boxes, StatusClause,
        /// currentFilter and the derived FilteredTable.
        /// </summary>
        private void ResetFilters(object sender, EventArgs e)
        {
            // The view gets the string at 95156, while currentFilter gets the one at 95142 below.
            // After a reset, the view's filter and currentFilter are therefore read from different
            // entries.
            filterView.RowFilter = EmbeddedStrings.ReadString(95156);
            UseCategoryFilter = false;
            RangeFilterApplied = false;
            UseStatusFilter = false;
            PendingRefresh = false;
            // ResetButtonStyles runs first, and the explicit Popup/inactiveColor settings that
            // follow then also cover filterToggleButton, ClearAllButton and bandButton02.
            ResetButtonStyles();
            filterToggleButton.ForeColor = inactiveColor;
            filterToggleButton.FlatStyle = FlatStyle.Popup;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // The four criteria boxes and StatusClause all take the string at 95029. The toggle
            // handlers also start from this string when a range is switched off.
            firstCriteriaBox.Text = EmbeddedStrings.ReadString(95029);
            secondCriteriaBox.Text = EmbeddedStrings.ReadString(95029);
            endTextBox.Text = EmbeddedStrings.ReadString(95029);
            fourthCriteriaBox.Text = EmbeddedStrings.ReadString(95029);
            StatusClause = EmbeddedStrings.ReadString(95029);
            bandButton02.ForeColor = inactiveColor;
            bandButton02.FlatStyle = FlatStyle.Popup;
            currentFilter = EmbeddedStrings.ReadString(95142);
            // Clear empties the existing table's rows in place instead of replacing the object.
            // FilterTableReady set to false tells readers of FilteredTable that it holds nothing
            // current.
            FilteredTable.Clear();
            FilterTableReady = false;
        }
        /// <summary>
        /// Toggles the range built from bandValue31 and bandValue32. The same steps are used by the
        /// four handlers that follow, which differ only in button, bandValue pair and flag field.
        /// </summary>
        private void ToggleFirstColumnFilter(object sender, EventArgs e)
        {
            // This prelude runs on both the switch-on and switch-off paths, so any click clears
            // StatusText and PendingRefresh and greys ClearAllButton.
            ResetUnusedFlags();
            StatusText = EmbeddedStrings.ReadString(95029);
            PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // The button's colour is the only toggle state read here. A button showing activeColor
            // is treated as on, and this click switches it off.
            if (BandButton02.ForeColor != activeColor)
            {
                // RangeClause is the string at 106362, then bandValue31, then the string at
                // 106405, then bandValue32, joined by string concatenation. For example, with 7
                // and 9 it reads [106362]7[106405]9. RangeClause is a field, so each band handler
                // overwrites it.
                RangeClause = EmbeddedStrings.ReadString(106362) + bandValue31 + EmbeddedStrings.ReadString(106405) + bandValue32;
                currentFilter = RangeClause;
                // Clauses are always joined in the order range, category, status, with the string
                // at 106274 between each pair. With both flags set, the result is RangeClause +
                // joiner + CategoryClause + joiner + StatusClause.
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    // Without a category, status can still be joined straight onto the range. With
                    // neither flag set, the filter stays as RangeClause alone.
                    if (UseStatusFilter)
                    {
                        currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                // Setting RowFilter makes the DataView re-evaluate its rows against the combined
                // expression at once.
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                flag16 = true;
                // ResetButtonStyles must run before this button is styled active; in the reverse
                // order it would restyle the button just marked. The effect is that only one band
                // button looks active.
                ResetButtonStyles();
                BandButton02.ForeColor = activeColor;
                BandButton02.FlatStyle = FlatStyle.Standard;
                // RangeFilterApplied was set true just above, so on this path the test comes down
                // to UseCategoryFilter.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    // DataView.ToTable with true as its first argument builds a new table holding
                    // only the distinct rows over these three columns of the currently filtered
                    // view. FilteredTable is replaced, not updated.
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                // Switching off drops the range but keeps whichever category and status clauses
                // are enabled, in the same order as the switch-on path.
                RangeFilterApplied = false;
                flag16 = false;
                // This starting value is what the view filter becomes when neither
                // UseCategoryFilter nor UseStatusFilter is set.
                currentFilter = EmbeddedStrings.ReadString(95029);
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    // With only the status flag set, StatusClause becomes the whole filter, with
                    // no joiner in front of it.
                    if (UseStatusFilter)
                    {
                        currentFilter = StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                // ResetButtonStyles is not called on this path, so only this button is greyed and
                // other buttons keep their styles.
                BandButton02.ForeColor = inactiveColor;
                BandButton02.FlatStyle = FlatStyle.Popup;
                // RangeFilterApplied was cleared above, so this test cannot pass here and the path
                // always ends with FilterTableReady false.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle as the first band handler, but built on bandValue29 and bandValue30, with
        /// BandButton03 as its state and flag15 as its marker.
        /// </summary>
        private void ToggleSecondColumnFilter(object sender, EventArgs e)
        {
            ResetUnusedFlags();
            StatusText = EmbeddedStrings.ReadString(95029);
            PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // BandButton03's ForeColor decides the direction; any colour other than activeColor
            // counts as off.
            if (BandButton03.ForeColor != activeColor)
            {
                // For example, bandValue29 = 3 and bandValue30 = 5 give [106362]3[106405]5 as the
                // new RangeClause.
                RangeClause = EmbeddedStrings.ReadString(106362) + bandValue29 + EmbeddedStrings.ReadString(106405) + bandValue30;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    // This branch handles range plus status with no category clause between them.
                    if (UseStatusFilter)
                    {
                        currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                flag15 = true;
                // As in the other handlers, ResetButtonStyles precedes marking BandButton03 so
                // that its active style survives.
                ResetButtonStyles();
                BandButton03.ForeColor = activeColor;
                BandButton03.FlatStyle = FlatStyle.Standard;
                // Reduces to UseCategoryFilter because RangeFilterApplied has just been set.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                // Turning this band off clears RangeFilterApplied and flag15 before the filter is
                // rebuilt from the remaining clauses.
                RangeFilterApplied = false;
                flag15 = false;
                currentFilter = EmbeddedStrings.ReadString(95029);
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                BandButton03.ForeColor = inactiveColor;
                BandButton03.FlatStyle = FlatStyle.Popup;
                // Always false on this path, since RangeFilterApplied was cleared at the start of
                // this branch.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle, using bandValue27 and bandValue28, with BandButton04 as state and flag14 as
        /// marker.
        /// </summary>
        private void ToggleThirdColumnFilter(object sender, EventArgs e)
        {
            ResetUnusedFlags();
            StatusText = EmbeddedStrings.ReadString(95029);
            PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            if (BandButton04.ForeColor != activeColor)
            {
                // The previous RangeClause, from whichever band was active, is discarded here
                // rather than combined. This makes the band ranges alternatives, not cumulative.
                RangeClause = EmbeddedStrings.ReadString(106362) + bandValue27 + EmbeddedStrings.ReadString(106405) + bandValue28;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                flag14 = true;
                // Greys every band button through ResetButtonStyles, then re-marks BandButton04 as
                // the only active one.
                ResetButtonStyles();
                BandButton04.ForeColor = activeColor;
                BandButton04.FlatStyle = FlatStyle.Standard;
                // Only the category and range combination produces a distinct table; category with
                // status but no range leaves FilterTableReady false.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                // Off path for this band, which rebuilds the filter from the string at 95029,
                // CategoryClause and StatusClause.
                RangeFilterApplied = false;
                flag14 = false;
                currentFilter = EmbeddedStrings.ReadString(95029);
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                BandButton04.ForeColor = inactiveColor;
                BandButton04.FlatStyle = FlatStyle.Popup;
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle, using bandValue25 and bandValue26, with BandButton05 as state and flag13 as
        /// marker.
        /// </summary>
        private void ToggleFourthColumnFilter(object sender, EventArgs e)
        {
            ResetUnusedFlags();
            StatusText = EmbeddedStrings.ReadString(95029);
            PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            if (BandButton05.ForeColor != activeColor)
            {
                // RangeClause again takes the form [106362] low value [106405] high value, here
                // with bandValue25 first and bandValue26 second.
                RangeClause = EmbeddedStrings.ReadString(106362) + bandValue25 + EmbeddedStrings.ReadString(106405) + bandValue26;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                // flag13 records that this handler's range is on. It is set only on this path and
                // cleared on the off path.
                flag13 = true;
                ResetButtonStyles();
                BandButton05.ForeColor = activeColor;
                BandButton05.FlatStyle = FlatStyle.Standard;
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                // Clearing RangeFilterApplied here also keeps the later ToTable branch from
                // running.
                RangeFilterApplied = false;
                flag13 = false;
                currentFilter = EmbeddedStrings.ReadString(95029);
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = StatusClause;
                    }
                }
                // The view is refiltered before the button is greyed. Both steps happen on every
                // off click, whatever the flags hold.
                filterView.RowFilter = currentFilter;
                BandButton05.ForeColor = inactiveColor;
                BandButton05.FlatStyle = FlatStyle.Popup;
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle, using bandValue23 and bandValue24, with BandButton06 as state and flag12 as
        /// marker.
        /// </summary>
        private void ToggleFifthColumnFilter(object sender, EventArgs e)
        {
            ResetUnusedFlags();
            StatusText = EmbeddedStrings.ReadString(95029);
            PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            if (BandButton06.ForeColor != activeColor)
            {
                // For example, bandValue23 = 1 and bandValue24 = 2 give [106362]1[106405]2, which
                // becomes the whole filter when neither Use flag is set.
                RangeClause = EmbeddedStrings.ReadString(106362) + bandValue23 + EmbeddedStrings.ReadString(106405) + bandValue24;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                // flag12 is the per-band marker for this handler, following the same pattern as
                // flag13 to flag16 in the other handlers.
                flag12 = true;
                ResetButtonStyles();
                BandButton06.ForeColor = activeColor;
                BandButton06.FlatStyle = FlatStyle.Standard;
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    // A new distinct table over the same three columns as the other handlers,
                    // taken after this band's filter has been applied.
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                // Turning this band off clears RangeFilterApplied, so any range set by another
                // band is treated as off as well.
                RangeFilterApplied = false;
                flag12 = false;
                currentFilter = EmbeddedStrings.ReadString(95029);
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter)
                    {
                        currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause;
                    }
                }
                else
                {
                    if (UseStatusFilter)
                    {
                        currentFilter = StatusClause;
                    }
                }
                filterView.RowFilter = currentFilter;
                BandButton06.ForeColor = inactiveColor;
                BandButton06.FlatStyle = FlatStyle.Popup;
                // Cannot pass here because RangeFilterApplied is false, so FilterTableReady always
                // ends false after this band is switched off.
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, new string[]
					{
					EmbeddedStrings.ReadString(106285),
					EmbeddedStrings.ReadString(106241),
					EmbeddedStrings.ReadString(106106)
					});
                    FilterTableReady = true;
                }
                else
                {
                    FilterTableReady = false;
                }
            }
        }
    }
}
