using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Each handler below builds a filter from a root, a fragment read from EmbeddedStrings,
        /// the picked value and a closing fragment, then writes the value into a fixed cell. The
        /// filter is applied before the cell is written.
        /// </summary>
        void OnPrimaryItemChanged(object sender, EventArgs e)
		{
			// The program sets suppressEvents while it fills or changes the lists itself, so only
			// a user's pick reaches the table and the cells.
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			// SelectedItem is null when nothing is picked, so ToString would throw here.
			// SelectedIndex-based handlers get "-1" instead.
			string value = combo.SelectedItem.ToString();
            // PadLeft only adds zeros and never cuts: "7" becomes "007" and "1234" stays "1234".
            // The filter gets the padded form while cell 30 gets the value as picked.
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(17641) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(30, value);
		}

		void OnPrimaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

		    ComboBox combo = (ComboBox)sender;
		    // The position in the list is stored, not the displayed text, so reordering the items
		    // changes what is written.
		    string value = combo.SelectedIndex.ToString();
            // The index goes into the filter unpadded: index 5 gives "5", and -1 with no selection
            // gives "-1".
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23488) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(31, value);
		}

        void OnPrimaryIndexPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23493) + value + EmbeddedStrings.ReadString(18086));
            // Only the cell gets four digits here: index 7 becomes "0007" in cell 32, while the
            // filter gets "7".
            device.SetCellText(32, value.PadLeft(4, '0'));
		}

		void OnPrimaryLabelChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(17636) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(33, value);
		}

		void OnPrimaryLabelPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23498) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The filter and cell 34 both get the three-digit form, so "12" becomes "012" in both.
            device.SetCellText(34, value.PadLeft(3, '0'));
		}

		void OnPrimaryIndexLabelChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(17631) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(35, value);
		}

		void OnSecondaryItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(36, value.PadLeft(3, '0'));
		}

		void OnSecondaryDetailChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(37, value.PadLeft(3, '0'));
		}

		void OnSecondaryDetailPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(38, value.PadLeft(3, '0'));
		}

		void OnSecondaryDetailWidePaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            // Four-digit padding in both places: "45" becomes "0045".
            device.SetCellText(39, value.PadLeft(4, '0'));
		}

		void OnSecondaryCodeChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(40, value.PadLeft(4, '0'));
		}

		void OnSecondaryCodePaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(41, value.PadLeft(4, '0'));
		}

		void OnSecondaryCodeIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // Two-digit padding of an index: 3 becomes "03", 12 stays "12". With no selection "-1"
            // is already two characters and passes through unchanged.
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23468) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(42, value.PadLeft(2, '0'));
		}

		void OnSecondaryRankChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // No padding on either side, so index 3 is written as "3".
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(43, value);
		}

		void OnSecondaryRankPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23478) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(44, value.PadLeft(2, '0'));
		}

		void OnSecondaryLabelChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(45, value);
		}

		/// <summary>
		/// Like the other handlers, this one returns early while the program changes the list.
		/// </summary>
		void OnSecondaryNameChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            // The filter and cell 46 both get the three-digit form.
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23483) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(46, value.PadLeft(3, '0'));
		}

		void OnSecondaryTagChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            // This reuses the fragment from OnPrimaryItemChanged under secondaryRoot, so the same
            // key is narrowed in the secondary part of the table. Cell 47 gets the unpadded value.
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(17641) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(47, value);
		}

		void OnSecondaryTagPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // The filter gets the raw index while cell 48 gets four digits, so index 2 gives "2"
            // and "0002".
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23488) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(48, value.PadLeft(4, '0'));
		}

		void OnSecondaryTagIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            // The picked text is padded to three digits for the filter, but cell 49 keeps it as
            // picked.
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23493) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(49, value);
		}

		void OnSecondaryGroupChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(17636) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(50, value.PadLeft(3, '0'));
		}

		void OnSecondaryGroupIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // The index is written unpadded into both the filter and cell 51.
            device.ApplyFilter(secondaryRoot + EmbeddedStrings.ReadString(23498) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(51, value);
		}

		void OnArchiveItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            // The archive handlers reuse the secondary fragments under archiveRoot and write to
            // cells 57 to 64.
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(57, value.PadLeft(3, '0'));
		}

		void OnArchiveItemPaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(58, value.PadLeft(3, '0'));
		}

		void OnArchiveDetailChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(59, value.PadLeft(3, '0'));
		}

		void OnArchiveDetailWidePaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(60, value.PadLeft(4, '0'));
		}

		void OnArchiveCodeChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(61, value.PadLeft(4, '0'));
		}

		void OnArchiveCodeWidePaddedChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedItem.ToString();
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(62, value.PadLeft(4, '0'));
		}

		void OnArchiveRankChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // The filter gets the two-digit form, so index 4 becomes "04", while cell 63 gets "4".
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23468) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(63, value);
		}

		void OnArchiveRankIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;

			ComboBox combo = (ComboBox)sender;
			string value = combo.SelectedIndex.ToString();
            // The unpadded index goes into both the filter and cell 64.
            device.ApplyFilter(archiveRoot + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(64, value);
		}
    }
}
