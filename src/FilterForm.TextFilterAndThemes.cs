/*
 * Filters a DataView of event rows using four free-text boxes combined with separately held
 * category and range clauses, and restyles the button panel for two visual themes. ApplyFilter and
 * ClearFilters both rebuild currentFilter from the shared fields UseCategoryFilter,
 * CategoryClause, RangeFilterApplied and RangeClause, assign it to filterView.RowFilter, and keep
 * a distinct three-column FilteredTable only when category and range filtering are both on,
 * reporting that through FilterTableReady. User text reaches a filter expression only after
 * passing through EscapeLike. The theme methods walk every panel in buttonPanel in several passes,
 * so later passes override colors set by earlier ones.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text;

namespace RadioControl
{
    public partial class FilterForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Makes user text literal inside a quoted DataColumn LIKE pattern. A single quote is
        /// doubled so it cannot close the string literal, and each wildcard or bracket is wrapped
        /// in brackets so it matches itself. For example, a'b becomes a''b, 50% becomes 50[%], and
        /// [x] becomes [[]x[]].
        /// </summary>
        private static string EscapeLike(string value)
        {
            // Null or empty input is returned unchanged. Callers in this file only pass non-empty
            // box text, because they test for "" first.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // Sized to the input length as a starting capacity; escaped characters make the result
            // longer, and the builder grows as needed.
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\'':
                        escaped.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        escaped.Append('[').Append(character).Append(']');
                        break;
                    default:
                        escaped.Append(character);
                        break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Rebuilds the row filter from the four criteria boxes. The first non-empty box, in the
        /// order first, second, end, fourth, picks the branch, and each box after it adds an AND
        /// term. Later branches omit the earlier boxes because those boxes are known to be empty
        /// there. Example: first box AB, fourth box X, range on, category off gives (EventCodes
        /// LIKE '%AB%')AND (EventTypes LIKE '%X%')AND (RangeClause).
        /// </summary>
        private void ApplyFilter(object sender, System.EventArgs e)
        {
            // Empties the previous snapshot's rows up front, so a branch that does not rebuild
            // FilteredTable leaves it empty rather than holding stale rows.
            FilteredTable.Clear();

            try
            {
                // With all four boxes empty, no text criteria apply and the filter falls back to
                // only the category and range clauses, exactly as ClearFilters builds it.
                if ((firstCriteriaBox.Text == "") &&
                    (secondCriteriaBox.Text == "") &&
                    (endTextBox.Text == "") &&
                    (fourthCriteriaBox.Text == ""))
                {
                    UseStatusFilter = false;
                    // bandButton02's colors show whether the text criteria are in effect;
                    // inactiveColor and activeColor are the fields the sky theme reassigns.
                    bandButton02.ForeColor = inactiveColor;
                    bandButton02.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                    currentFilter = "";

                    if (UseCategoryFilter)
                    {
                        currentFilter = CategoryClause;
                        if (RangeFilterApplied)
                        {
                            // With no text criteria, range is ORed with category, whereas the text
                            // branches AND range onto the text terms.
                            currentFilter = currentFilter + "OR" + RangeClause;
                        }
                    }
                    else
                    {
                        if (RangeFilterApplied)
                        {
                            currentFilter = RangeClause;
                        }
                    }

                    filterView.RowFilter = currentFilter;

                    if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
                    {
                        // ToTable with distinct set to true keeps only unique combinations of
                        // these three columns from the rows that currently pass RowFilter.
                        FilteredTable = filterView.ToTable(
                        true,
                        new string[]
                        {
                            "PK_ID", "EventCodes", "CreationDate"
                        });

                        // FilterTableReady marks that FilteredTable holds a snapshot, which
                        // happens only when category and range filtering are both on.
                        FilterTableReady = true;
                    }
                    else
                    {
                        FilterTableReady = false;
                    }
                }
                else
                {
                    UseStatusFilter = true;
                    bandButton02.ForeColor = activeColor;
                    bandButton02.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    currentFilter = "";

                    if (firstCriteriaBox.Text != "")
                    {
                        // StatusClause is rebuilt from scratch in each text branch, so text from a
                        // previous call never carries over.
                        StatusClause = "(EventCodes LIKE '%" + EscapeLike(firstCriteriaBox.Text) + "%')";

                        if (secondCriteriaBox.Text != "")
                        {
                            StatusClause = StatusClause + "AND (Range LIKE '%" + EscapeLike(secondCriteriaBox.Text) + "%')";
                        }

                        if (endTextBox.Text != "")
                        {
                            StatusClause = StatusClause + "AND (SatelliteName LIKE '%" + EscapeLike(endTextBox.Text) + "%')";
                        }

                        if (fourthCriteriaBox.Text != "")
                        {
                            StatusClause = StatusClause + "AND (EventTypes LIKE '%" + EscapeLike(fourthCriteriaBox.Text) + "%')";
                        }

                        currentFilter = StatusClause;
                        if (RangeFilterApplied)
                        {
                            // Range is parenthesized and ANDed here, so it narrows the text
                            // matches. Category is ORed afterwards, so rows matching the category
                            // pass even when they fail the text and range terms.
                            currentFilter = currentFilter + "AND (" + RangeClause + ")";
                        }
                        if (UseCategoryFilter)
                        {
                            currentFilter = currentFilter + "OR" + CategoryClause;
                        }

                        filterView.RowFilter = currentFilter;

                        // This snapshot rule is the same in every branch, including the no-text
                        // branch.
                        if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
                        {
                            FilteredTable = filterView.ToTable(
                            true,
                            new string[]
                            {
                            "PK_ID", "EventCodes", "CreationDate"
                            });

                            FilterTableReady = true;
                        }
                        else
                        {
                            FilterTableReady = false;
                        }
                    }
                    else if (secondCriteriaBox.Text != "")
                    {
                        // Reached only when the first box is empty, so the EventCodes term is left
                        // out.
                        StatusClause = "(Range LIKE '%" + EscapeLike(secondCriteriaBox.Text) + "%')";

                        if (endTextBox.Text != "")
                        {
                            StatusClause = StatusClause + "AND (SatelliteName LIKE '%" + EscapeLike(endTextBox.Text) + "%')";
                        }

                        if (fourthCriteriaBox.Text != "")
                        {
                            StatusClause = StatusClause + "AND (EventTypes LIKE '%" + EscapeLike(fourthCriteriaBox.Text) + "%')";
                        }

                        currentFilter = StatusClause;

                        if (RangeFilterApplied)
                        {
                            currentFilter = currentFilter + "AND (" + RangeClause + ")";
                        }

                        if (UseCategoryFilter)
                        {
                            currentFilter = currentFilter + "OR" + CategoryClause;
                        }

                        filterView.RowFilter = currentFilter;

                        if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
                        {
                            FilteredTable = filterView.ToTable(
                            true,
                            new string[]
                            {
                            "PK_ID", "EventCodes", "CreationDate"
                            });

                            FilterTableReady = true;
                        }
                        else
                        {
                            FilterTableReady = false;
                        }
                    }
                    else if (endTextBox.Text != "")
                    {
                        // Unlike the other branches, the EventTypes term below goes onto
                        // currentFilter only, so StatusClause keeps just the SatelliteName term.
                        StatusClause = "(SatelliteName LIKE '%" + EscapeLike(endTextBox.Text) + "%')";

                        currentFilter = StatusClause;

                        if (fourthCriteriaBox.Text != "")
                        {
                            currentFilter = currentFilter + "AND (EventTypes LIKE '%" + EscapeLike(fourthCriteriaBox.Text) + "%')";
                        }

                        if (RangeFilterApplied)
                        {
                            currentFilter = currentFilter + "AND (" + RangeClause + ")";
                        }

                        if (UseCategoryFilter)
                        {
                            currentFilter = currentFilter + "OR" + CategoryClause;
                        }

                        filterView.RowFilter = currentFilter;

                        if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
                        {
                            FilteredTable = filterView.ToTable(
                            true,
                            new string[]
                            {
                            "PK_ID", "EventCodes", "CreationDate"
                            });

                            FilterTableReady = true;
                        }
                        else
                        {
                            FilterTableReady = false;
                        }
                    }
                    else if (fourthCriteriaBox.Text != "")
                    {
                        // Only the fourth box has text, so the EventTypes term is the entire text
                        // clause.
                        StatusClause = "(EventTypes LIKE '%" + EscapeLike(fourthCriteriaBox.Text) + "%')";
                        currentFilter = StatusClause;
                        if (RangeFilterApplied)
                        {
                            currentFilter = currentFilter + "AND (" + RangeClause + ")";
                        }
                        if (UseCategoryFilter)
                        {
                            currentFilter = currentFilter + "OR" + CategoryClause;
                        }

                        filterView.RowFilter = currentFilter;

                        if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
                        {
                            FilteredTable = filterView.ToTable(
                            true,
                            new string[]
                            {
                            "PK_ID", "EventCodes", "CreationDate"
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
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Empties the four boxes and StatusClause, then rebuilds the filter from category and
        /// range alone, the same way as the all-empty branch of ApplyFilter.
        /// </summary>
        private void ClearFilters(object sender, System.EventArgs e)
        {
            firstCriteriaBox.Text = "";
            secondCriteriaBox.Text = "";
            endTextBox.Text = "";
            fourthCriteriaBox.Text = "";
            // Rows are cleared first, so FilteredTable is left empty unless both category and
            // range are on and it is rebuilt below.
            FilteredTable.Clear();

            StatusClause = "";
            UseStatusFilter = false;
            bandButton02.ForeColor = inactiveColor;
            bandButton02.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

            // With neither category nor range active, the empty RowFilter shows every row of the
            // view.
            currentFilter = "";

            if (UseCategoryFilter)
            {
                currentFilter = CategoryClause;
                if (RangeFilterApplied)
                {
                    currentFilter = currentFilter + "OR" + RangeClause;
                }
            }
            else
            {
                if (RangeFilterApplied)
                {
                    currentFilter = RangeClause;
                }
            }

            filterView.RowFilter = currentFilter;

            if ((UseCategoryFilter == true) && (RangeFilterApplied == true))
            {
                FilteredTable = filterView.ToTable(
                true,
                new string[]
                {
                    "PK_ID", "EventCodes", "CreationDate"
                });

                FilterTableReady = true;
            }
            else
            {
                FilterTableReady = false;
            }
        }

        /// <summary>
        /// Opens a fixed web page through Process.Start; any failure to launch it is ignored.
        /// </summary>
        private void OpenExternalPage(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://celestrak.org/SpaceData/Satn.php");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Dark theme: sets black panels, plain Gainsboro buttons with the background image
        /// removed, and tag-based text colors. Every element of buttonPanel.Controls is cast to
        /// Panel by the foreach loops.
        /// </summary>
        private void ApplyDarkTheme()
        {
            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                if (panel != null)
                {
                    panel.BackColor = Color.Black;
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if (control is System.Windows.Forms.Button)
                    {
                        // Clearing the image undoes the sky theme's stretched background, so the
                        // two themes can be switched in either order.
                        control.BackgroundImage = null;
                        control.BackColor = Color.Gainsboro;
                    }
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    // Tags are compared as strings through a cast, so a control whose Tag is null
                    // simply fails the comparison.
                    if ((string)control.Tag == "btn/topic")
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if ((string)control.Tag == "btn/settings")
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }

            // This last pass runs after the tag passes and sets every Button's text to black, so
            // the white and gold tag colors remain only on tagged controls that are not Buttons.
            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if (control is System.Windows.Forms.Button)
                    {
                        control.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Sky theme: black panels, Buttons with a stretched sky image and white text. Unlike the
        /// dark theme, it also reassigns inactiveColor and activeColor, which ApplyFilter and
        /// ClearFilters use for bandButton02.
        /// </summary>
        private void ApplySkyTheme()
        {
            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                if (panel != null)
                {
                    panel.BackColor = Color.Black;
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if ((string)control.Tag == "btn/settings")
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if ((string)control.Tag == "btn/topic")
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }

            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if (control is System.Windows.Forms.Button)
                    {
                        // BackColor still matters because it shows wherever the stretched image is
                        // transparent.
                        control.BackgroundImage = ImageResources.blueSky;
                        control.BackgroundImageLayout = ImageLayout.Stretch;
                        control.BackColor = Color.Gainsboro;
                    }
                }
            }

            // This pass runs after the tag passes and makes every Button's text white, so gold
            // settings text survives only on tagged controls that are not Buttons.
            foreach (System.Windows.Forms.Panel panel in buttonPanel.Controls)
            {
                foreach (System.Windows.Forms.Control control in panel.Controls)
                {
                    if (control is System.Windows.Forms.Button)
                    {
                        control.ForeColor = Color.White;
                        // Assigned once per Button, with the same value each time; it only takes
                        // effect the next time ApplyFilter or ClearFilters restyles bandButton02.
                        inactiveColor = Color.White;
                    }
                }
            }

            activeColor = Color.Gold;
        }
    }
}
