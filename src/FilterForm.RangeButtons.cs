/*
 * Five click handlers each switch one numeric range filter on or off over a shared DataView,
 * filterView. Each handler has its own button, its own Active flag and its own pair of min and max
 * values. A button's ForeColor serves as its on/off state. When the button is off, the handler
 * builds a range clause, joins it with any enabled category and status clauses, and applies the
 * result as the view's RowFilter. When the button is on, the handler rebuilds the filter from the
 * category and status clauses alone. Every click ends by either caching a distinct three-column
 * copy of the filtered rows in FilteredTable or marking that cache as not ready.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class FilterForm : Form
    {
        /// <summary>
        /// Switches the fifth range through BandButton12; the four handlers below repeat these same
        /// steps with their own button, flag and bounds.
        /// </summary>
        private void OnFifthRangeClick(object sender, EventArgs e)
        {
            // These shared values are reset before anything else, so a status message or pending
            // refresh from an earlier action does not carry into the new filter state.
            ResetUnusedFlags(); StatusText = ""; PendingRefresh = false;
            // Whichever branch runs below, a range click leaves ClearAllButton drawn as inactive.
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // The button's color is the only toggle state read here: any color other than
            // activeColor, not just inactiveColor, counts as off and turns the range on.
            if (BandButton12.ForeColor != activeColor)
            {
                // The range clause wraps two EmbeddedStrings texts around the lower and upper
                // bounds. It is kept in RangeClause, which the off branch never clears, so the
                // last built clause stays there after the range is turned off.
                RangeClause = EmbeddedStrings.ReadString(106362) +
FifthRangeMin + EmbeddedStrings.ReadString(106405) + FifthRangeMax;
                currentFilter = RangeClause;
                // Clauses join in a fixed order, range then category then status, with the same
                // joining text each time. For example, with category on and status off the filter
                // is RangeClause, joiner, CategoryClause; with only status on it is RangeClause,
                // joiner, StatusClause.
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause; }
                // Assigning RowFilter applies the combined expression to the view before any flags
                // or button styles are updated.
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                FifthRangeActive = true;
                // This button's active look is set after ResetButtonStyles returns, so it is the
                // last style this handler applies. Only FifthRangeActive is set; the other ranges'
                // Active flags are left untouched here.
                ResetButtonStyles();
                BandButton12.ForeColor = activeColor;
                BandButton12.FlatStyle = FlatStyle.Standard;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    // RangeFilterApplied was just set true, so in this branch the cache depends
                    // only on UseCategoryFilter. ToTable(true, ...) keeps distinct rows over the
                    // three named columns only.
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // Without category filtering, the previous FilteredTable object is left in
                    // place but flagged as not ready.
                    FilterTableReady = false;
                }
            }
            else
            {
                // Off branch: the range is dropped and the filter is rebuilt from the remaining
                // clauses.
                RangeFilterApplied = false;
                FifthRangeActive = false;
                currentFilter = "";
                // Same order as the on branch, minus the range: category then status, status
                // alone, or nothing.
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = StatusClause; }
                // With neither category nor status enabled, the filter is the empty string, which
                // makes the DataView show every row.
                filterView.RowFilter = currentFilter;
                // Unlike the on branch, ResetButtonStyles is not called, so only this button's
                // look changes.
                BandButton12.ForeColor = inactiveColor;
                BandButton12.FlatStyle = FlatStyle.Popup;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // RangeFilterApplied was cleared at the top of this branch, so the cache check
                    // above is always false here. Turning a range off therefore always ends with
                    // FilterTableReady false, even when category filtering is on.
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle for the fourth range, driven by BandButton13 and the FourthRangeMin and
        /// FourthRangeMax bounds.
        /// </summary>
        private void OnFourthRangeClick(object sender, EventArgs e)
        {
            ResetUnusedFlags(); StatusText = ""; PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // BandButton13's color alone decides the branch, as in the fifth-range handler.
            if (BandButton13.ForeColor != activeColor)
            {
                // Worked case with category and status both on: the filter becomes this clause,
                // joiner, CategoryClause, joiner, StatusClause, a three-part expression.
                RangeClause = EmbeddedStrings.ReadString(106362) +
FourthRangeMin + EmbeddedStrings.ReadString(106405) + FourthRangeMax;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause; }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                // Only FourthRangeActive is set; a range made active by another handler keeps its
                // flag true.
                FourthRangeActive = true;
                ResetButtonStyles();
                BandButton13.ForeColor = activeColor;
                BandButton13.FlatStyle = FlatStyle.Standard;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    // The cache is rebuilt only when category filtering is on; RangeFilterApplied
                    // is always true at this point.
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                RangeFilterApplied = false;
                // The range flags are cleared before the filter is rebuilt, so the cache check
                // below sees RangeFilterApplied as false.
                FourthRangeActive = false;
                currentFilter = "";
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = StatusClause; }
                // An empty filter here removes every restriction from the view.
                filterView.RowFilter = currentFilter;
                BandButton13.ForeColor = inactiveColor;
                BandButton13.FlatStyle = FlatStyle.Popup;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // As in every off branch, this is the only outcome of the cache check.
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle for the third range, using BandButton14 with ThirdRangeMin and
        /// ThirdRangeMax.
        /// </summary>
        private void OnThirdRangeClick(object sender, EventArgs e)
        {
            ResetUnusedFlags(); StatusText = ""; PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // If another range button is showing activeColor, this button is still judged only by
            // its own color.
            if (BandButton14.ForeColor != activeColor)
            {
                RangeClause = EmbeddedStrings.ReadString(106362) +
ThirdRangeMin + EmbeddedStrings.ReadString(106405) + ThirdRangeMax;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause; }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                ThirdRangeActive = true;
                // The styles are reset before BandButton14 is styled; doing it the other way round
                // would let ResetButtonStyles run after this button's look is set.
                ResetButtonStyles();
                BandButton14.ForeColor = activeColor;
                BandButton14.FlatStyle = FlatStyle.Standard;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    // The copy keeps distinct rows only, so rows that match on all three columns
                    // collapse into one.
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                RangeFilterApplied = false;
                // Off branch for the third range; RangeClause keeps the third range's text after
                // this point.
                ThirdRangeActive = false;
                currentFilter = "";
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = StatusClause; }
                filterView.RowFilter = currentFilter;
                BandButton14.ForeColor = inactiveColor;
                BandButton14.FlatStyle = FlatStyle.Popup;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // Reached on every off click, so FilterTableReady is false after any range is
                    // turned off.
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle for the second range, using BandButton15 with SecondRangeMin and
        /// SecondRangeMax.
        /// </summary>
        private void OnSecondRangeClick(object sender, EventArgs e)
        {
            ResetUnusedFlags(); StatusText = ""; PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            if (BandButton15.ForeColor != activeColor)
            {
                // The bounds are joined as text by string concatenation, so each is written into
                // the clause in its default string form.
                RangeClause = EmbeddedStrings.ReadString(106362) +
                    SecondRangeMin + EmbeddedStrings.ReadString(106405) + SecondRangeMax;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause; }
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                SecondRangeActive = true;
                // BandButton15 gets its active color and Standard style only after this reset
                // call.
                ResetButtonStyles();
                BandButton15.ForeColor = activeColor;
                BandButton15.FlatStyle = FlatStyle.Standard;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                RangeFilterApplied = false;
                // Only SecondRangeActive is cleared; other Active flags keep their values.
                SecondRangeActive = false;
                currentFilter = "";
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = StatusClause; }
                filterView.RowFilter = currentFilter;
                BandButton15.ForeColor = inactiveColor;
                BandButton15.FlatStyle = FlatStyle.Popup;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // Always reached here, because RangeFilterApplied is false in this branch.
                    FilterTableReady = false;
                }
            }
        }
        /// <summary>
        /// Same toggle for the first range, driven by BandButton01 with FirstRangeMin and
        /// FirstRangeMax.
        /// </summary>
        private void OnFirstRangeClick(object sender, EventArgs e)
        {
            ResetUnusedFlags(); StatusText = ""; PendingRefresh = false;
            ClearAllButton.ForeColor = inactiveColor;
            ClearAllButton.FlatStyle = FlatStyle.Popup;
            // BandButton01's color alone picks the branch; the flags set below are never read to
            // decide it.
            if (BandButton01.ForeColor != activeColor)
            {
                RangeClause = EmbeddedStrings.ReadString(106362) +
FirstRangeMin + EmbeddedStrings.ReadString(106405) + FirstRangeMax;
                currentFilter = RangeClause;
                if (UseCategoryFilter)
                {
                    currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = RangeClause + EmbeddedStrings.ReadString(106274) + StatusClause; }
                // The filter combines the first range with whichever of the category and status
                // clauses are enabled, in the same order as the other handlers.
                filterView.RowFilter = currentFilter;
                RangeFilterApplied = true;
                FirstRangeActive = true;
                ResetButtonStyles();
                BandButton01.ForeColor = activeColor;
                BandButton01.FlatStyle = FlatStyle.Standard;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    FilterTableReady = false;
                }
            }
            else
            {
                RangeFilterApplied = false;
                FirstRangeActive = false;
                // The rebuild starts from an empty string so no earlier range text survives in
                // currentFilter.
                currentFilter = "";
                if (UseCategoryFilter)
                {
                    currentFilter = CategoryClause;
                    if (UseStatusFilter) { currentFilter = currentFilter + EmbeddedStrings.ReadString(106274) + StatusClause; }
                }
                else if (UseStatusFilter) { currentFilter = StatusClause; }
                filterView.RowFilter = currentFilter;
                BandButton01.ForeColor = inactiveColor;
                BandButton01.FlatStyle = FlatStyle.Popup;
                // Cache filtered results
                if (UseCategoryFilter && RangeFilterApplied)
                {
                    FilteredTable = filterView.ToTable(true, EmbeddedStrings.ReadString(106285), EmbeddedStrings.ReadString(106241), EmbeddedStrings.ReadString(106106));
                    FilterTableReady = true; // Cache is ready
                }
                else
                {
                    // As in every off branch, the cache is marked not ready after the first range
                    // is turned off.
                    FilterTableReady = false;
                }
            }
        }
    }
}
