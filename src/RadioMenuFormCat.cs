/*
 * Pushes each menu control's value to the client and reloads the controls from it. Every change
 * handler returns at once while suppressEvents is set. Otherwise it reads the combo box's selected
 * index, its selected item text or the up-down value. It builds a command by joining a
 * commandTemplate field, an embedded string, that value and a closing embedded string, hands it to
 * client.ApplyFilter, and then stores the same text in a numbered cell through client.SetCellText.
 * ResetTimeControls and ResetDateControls run the other way, copying client.GetSlice(k, 1) into
 * menuComboK for k from 0 to 32, with suppressEvents held so those assignments send nothing back.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class RadioMenuForm: Form
	{
		void OnPrimaryIndexChanged(object sender, EventArgs e)
		{
			// The flag is set only while the reload methods below fill controls, so checking it
			// first keeps a selection made by code from being sent back as a command.
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			// SelectedIndex is zero-based and sent unpadded, so the third entry goes out as "2";
			// with no selection it is -1 and "-1" is sent.
			string value = cbb.SelectedIndex.ToString();

			// Every handler in this class ends its command with the same embedded string (18086);
			// only the template, the middle string and the value differ.
			client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23453) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(120, value);
		}
		void OnPrimaryItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			// SelectedItem is the displayed entry rather than its position; with no selection it
			// is null and ToString throws before anything is sent.
			string value = cbb.SelectedItem.ToString();

			// PadLeft only adds zeros up to two characters and never truncates: "7" becomes "07",
			// while "12" and "123" stay as they are.
			client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23448) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(119, value.PadLeft(2, '0'));
		}
		void OnSecondaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			// Same template, middle string and cell 120 as OnPrimaryIndexChanged, so whichever of
			// the two controls changes last decides the stored value.
			client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23453) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(120, value);
		}
		void OnNumericValueChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			NumericUpDown nud = (NumericUpDown)sender;
			// The decimal Value is turned to text and padded to four characters, so 42 is sent and
			// stored as "0042".
			string value = nud.Value.ToString();

			client.ApplyFilter(commandTemplate8 + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(121, value.PadLeft(4, '0'));
		}
		void OnAltPrimaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			// The only handler here that uses commandTemplate9 and the only one that writes cell
			// 110.
			client.ApplyFilter(commandTemplate9 + EmbeddedStrings.ReadString(23438) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(110, value);
		}
		void OnAltSecondaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			// This and the next three handlers share commandTemplate10 and differ only by middle
			// string, padding and cell (126, 122, 123, 137).
			client.ApplyFilter(commandTemplate10 + EmbeddedStrings.ReadString(23458) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(126, value);
		}

		void OnAltTertiaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			client.ApplyFilter(commandTemplate10 + EmbeddedStrings.ReadString(23438) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(122, value);
		}

		void OnAltQuaternaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			client.ApplyFilter(commandTemplate10 + EmbeddedStrings.ReadString(23443) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(123, value);
		}
		void OnAltPrimaryItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			// The value here is the selected position rather than the item text, padded to two
			// digits, so index 4 is sent as "04".
			string value = cbb.SelectedIndex.ToString();

			client.ApplyFilter(commandTemplate10 + EmbeddedStrings.ReadString(23498) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(137, value.PadLeft(2, '0'));
		}
		void OnTertiaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();
			
			client.ApplyFilter(commandTemplate11 + EmbeddedStrings.ReadString(23438) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(141, value);
		}

		void OnSignedItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = (cbb.SelectedItem.ToString());
			string add;
			// Convert.ToInt32 parses the item text and throws FormatException if it is not an
			// integer. A negative number selects one embedded prefix and drops its first
			// character, the minus sign, while zero or a positive number selects the other prefix.
			// For "-3", add is string 23513, value becomes "3", and "03" follows the prefix in the
			// command.
			if (Convert.ToInt32(value) < 0)
			{
				add = EmbeddedStrings.ReadString(23513);
				value = value.Remove(0, 1);
			}
			else
			{
				add = EmbeddedStrings.ReadString(23516);
			}
			client.ApplyFilter(commandTemplate11 + EmbeddedStrings.ReadString(23443) + add + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
			// A negative value keeps its minus sign in the table, so "-3" stores "-03" and "3"
			// stores "03".
			client.SetCellText(142, (Convert.ToInt32(cbb.SelectedItem.ToString()) < 0 ? "-" : "") + value.PadLeft(2, '0'));
		}
		void OnTertiaryItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedItem.ToString();

			client.ApplyFilter(commandTemplate11 + EmbeddedStrings.ReadString(23448) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(143, value.PadLeft(2, '0'));
		}
		void OnQuinaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			client.ApplyFilter(commandTemplate11 + EmbeddedStrings.ReadString(23453) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(144, value);
		}

		void OnNumericValueChangedA(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			NumericUpDown nud = (NumericUpDown)sender;
			string value = nud.Value.ToString();

			// The four numeric handlers under commandTemplate12 pad to three characters, so 5
			// becomes "005"; they differ only by middle string and by cells 145 to 148.
			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(145, value.PadLeft(3, '0'));
		}
		void OnNumericValueChangedB(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			NumericUpDown nud = (NumericUpDown)sender;
			string value = nud.Value.ToString();

			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(146, value.PadLeft(3, '0'));
		}
		void OnNumericValueChangedC(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			NumericUpDown nud = (NumericUpDown)sender;
			string value = nud.Value.ToString();

			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(147, value.PadLeft(3, '0'));
		}
		void OnNumericValueChangedD(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			NumericUpDown nud = (NumericUpDown)sender;
			string value = nud.Value.ToString();
			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23453) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(148, value.PadLeft(3, '0'));
		}
		void OnSenaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();
			
			// Index-based, so sent unpadded, unlike the padded numeric and item handlers that
			// share this template.
			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23458) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(149, value);
		}
		void OnSenaryItemChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedItem.ToString();

			// Item text is padded to three characters, so "45" is sent and stored in cell 150 as
			// "045".
			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23463) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
			client.SetCellText(150, value.PadLeft(3, '0'));
		}
		void OnSeptenaryIndexChanged(object sender, EventArgs e)
		{
			if (suppressEvents)
				return;
			
			ComboBox cbb = (ComboBox)sender;
			string value = cbb.SelectedIndex.ToString();

			client.ApplyFilter(commandTemplate12 + EmbeddedStrings.ReadString(23468) + value + EmbeddedStrings.ReadString(18086));
			client.SetCellText(151, value);
		}
		void ResetTimeControls()
		{
			// Every change handler above returns early while this is true, so the assignments
			// below cause no commands or cell writes.
			suppressEvents = true;//開始讀取機器目前狀態 
			try
			{
			// ResetText empties the edit text first. Assigning SelectedText then replaces the
			// currently selected part of the text, which leaves just the stored value in the box.
			menuCombo0.ResetText();
			// Each control k takes slice k of the stored values, read one at a time with
			// GetSlice(k, 1).
			string value = client.GetSlice(0, 1);
			menuCombo0.SelectedText = value;
			menuCombo1.ResetText();
			value = client.GetSlice(1, 1);
			menuCombo1.SelectedText = value;
			menuCombo2.ResetText();
			value = client.GetSlice(2, 1);
			menuCombo2.SelectedText = value;
			menuCombo3.ResetText();
			value = client.GetSlice(3, 1);
			menuCombo3.SelectedText = value;
			menuCombo4.ResetText();
			value = client.GetSlice(4, 1);
			menuCombo4.SelectedText = value;
			menuCombo5.ResetText();
			value = client.GetSlice(5, 1);
			menuCombo5.SelectedText = value;
			value = client.GetSlice(6, 1);
			// Combos filled by index skip ResetText; the slice text is parsed as the zero-based
			// position, so "2" selects the third entry.
			menuCombo6.SelectedIndex = System.Convert.ToInt32(value);

			menuCombo7.ResetText();
			value = client.GetSlice(7, 1);
			menuCombo7.SelectedText = value;
			value = client.GetSlice(8, 1);
			menuCombo8.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(9, 1);
			menuCombo9.SelectedIndex = System.Convert.ToInt32(value);

			menuCombo10.ResetText();
			value = client.GetSlice(10, 1);
			menuCombo10.SelectedText = value;
			value = client.GetSlice(11, 1);
			menuCombo11.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(12, 1);
			menuCombo12.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(13, 1);
			menuCombo13.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(14, 1);
			menuCombo14.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(15, 1);
			menuCombo15.SelectedIndex = System.Convert.ToInt32(value);

			// Must be cleared on the way out or every later user change is dropped silently, so it
			// is cleared even when Convert.ToInt32 or an out-of-range SelectedIndex above throws.
			}
			finally
			{
				suppressEvents = false;//結束讀取機器目前狀態
			}
		}
		void ResetDateControls()
		{
			// Same guard as the time reload: change events are ignored while fields are filled
			// from stored values, and the flag is cleared even if a parse or index assignment
			// below throws.
			suppressEvents = true;//開始讀取機器目前狀態 
			try
			{
			// Slices 16 to 32 follow the same split as the time reload: free-text combos take
			// SelectedText after ResetText, and list combos take a parsed SelectedIndex.
			menuCombo16.ResetText();
			string value = client.GetSlice(16, 1);
			menuCombo16.SelectedText = value;

			menuCombo17.ResetText();
			value = client.GetSlice(17, 1);
			menuCombo17.SelectedText = value;

			menuCombo18.ResetText();
			value = client.GetSlice(18, 1);
			menuCombo18.SelectedText = value;

			menuCombo19.ResetText();
			value = client.GetSlice(19, 1);
			menuCombo19.SelectedText = value;

			menuCombo20.ResetText();
			value = client.GetSlice(20, 1);
			menuCombo20.SelectedText = value;

			menuCombo21.ResetText();
			value = client.GetSlice(21, 1);
			menuCombo21.SelectedText = value;

			value = client.GetSlice(22, 1);
			// Nothing in this method catches an exception, so from the first failed parse or
			// assignment onward the remaining combos keep their previous contents.
			menuCombo22.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(23, 1);
			menuCombo23.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(24, 1);
			menuCombo24.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(25, 1);
			menuCombo25.SelectedIndex = System.Convert.ToInt32(value);

			menuCombo26.ResetText();
			value = client.GetSlice(26, 1);
			menuCombo26.SelectedText = value;

			value = client.GetSlice(27, 1);
			menuCombo27.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(28, 1);
			menuCombo28.SelectedIndex = System.Convert.ToInt32(value);

			menuCombo29.ResetText();
			value = client.GetSlice(29, 1);
			menuCombo29.SelectedText = value;

			value = client.GetSlice(30, 1);
			menuCombo30.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(31, 1);
			menuCombo31.SelectedIndex = System.Convert.ToInt32(value);

			value = client.GetSlice(32, 1);
			menuCombo32.SelectedIndex = System.Convert.ToInt32(value);

			}
			finally
			{
				suppressEvents = false;//結束讀取機器目前狀態
			}
		}
	}
}
