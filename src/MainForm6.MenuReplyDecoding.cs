/*
 * Converts text records into values in the ChannelNames table. ResolveCode swaps one of a fixed
 * set of stored codes for its paired stored text. ApplyRecord parses one record, stores its raw
 * value in the row it addresses, and derives that row's column 3 from the row's column 4 tag. All
 * constants come from EmbeddedStrings.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		/// <summary>
		/// Tests the input against each stored code in turn and returns the paired replacement for
		/// the first match; input matching none comes back unchanged.
		/// </summary>
		private string ResolveCode(string str)
		{
			if (str == EmbeddedStrings.ReadString(7125))
			{
				str = EmbeddedStrings.ReadString(17677);
			}
			else if (str == EmbeddedStrings.ReadString(7365))
			{
				str = EmbeddedStrings.ReadString(17654);
			}
			else if (str == EmbeddedStrings.ReadString(7150))
			{
				str = EmbeddedStrings.ReadString(17680);
			}
			else if (str == EmbeddedStrings.ReadString(8296))
			{
				str = EmbeddedStrings.ReadString(23810);
			}
			else if (str == EmbeddedStrings.ReadString(8291))
			{
				str = EmbeddedStrings.ReadString(23813);
			}
			else if (str == EmbeddedStrings.ReadString(54790))
			{
				str = EmbeddedStrings.ReadString(17651);
			}
			else if (str == EmbeddedStrings.ReadString(39839))
			{
				str = EmbeddedStrings.ReadString(23816);
			}
			else if (str == EmbeddedStrings.ReadString(54807))
			{
				str = EmbeddedStrings.ReadString(23819);
			}
			else if (str == EmbeddedStrings.ReadString(54818))
			{
				str = EmbeddedStrings.ReadString(23822);
			}
			else if (str == EmbeddedStrings.ReadString(39868))
			{
				str = EmbeddedStrings.ReadString(54775);
			}
			else if (str == EmbeddedStrings.ReadString(39881))
			{
				str = EmbeddedStrings.ReadString(54778);
			}
			else if (str == EmbeddedStrings.ReadString(39890))
			{
				str = EmbeddedStrings.ReadString(54781);
			}
			else if (str == EmbeddedStrings.ReadString(39901))
			{
				str = EmbeddedStrings.ReadString(54784);
			}
			else if (str == EmbeddedStrings.ReadString(54835))
			{
				str = EmbeddedStrings.ReadString(54787);
			}
			return str;
		}
		private void ApplyRecord(string section_data)
		{
			string kk_value = "";
			double value = 0;
			string radio_data = "";
			string freq_data = "";
			string mode_wid_data = "";
			string space_data = "";
			int start_within = 0;
			string fit_section = "";
			// Characters 2 to 4 are a 1-based row number and the rest is the value, so "xx012250"
			// gives row index 11 and value "250"; input under 5 characters, non-numeric digits or
			// a row past the table end throws.
			mode_wid_data = section_data.Substring(2, 3);
			int rowchange = System.Convert.ToInt32(mode_wid_data) - 1;
			kk_value = section_data.Substring(5, (section_data.Length - 5));
			freq_data = System.Convert.ToString(ChannelNames.Rows[rowchange][2]);
			radio_data = System.Convert.ToString(ChannelNames.Rows[rowchange][4]);
			// The raw value goes into column 9 before any branch runs, so it is kept even when no
			// tag matches or a later conversion throws.
			ChannelNames.Rows[rowchange][9] = kk_value;
			string rf_value = "";
			if (radio_data == EmbeddedStrings.ReadString(54844))
			{
				value = System.Convert.ToDouble(kk_value);
				ChannelNames.Rows[rowchange][3] = System.Convert.ToString(value);
			}
			else if (radio_data == EmbeddedStrings.ReadString(11060))
			{
				space_data = kk_value + EmbeddedStrings.ReadString(11169);
				// Looks up the value in the column 2 list: finds value plus the stored suffix,
				// steps 2 characters past where the match begins, and reads up to the next comma.
				start_within = (freq_data.IndexOf(space_data) + 2);
				fit_section = freq_data.Substring(start_within);
				// A two-character key reads from that offset; a longer key also skips one more
				// character first.
				if (space_data.Length == 2)
				{
					rf_value = fit_section.Substring(0, fit_section.IndexOf(','));
				}
				else
				{
					rf_value = fit_section.Substring(1, (fit_section.IndexOf(',') - 1));
				}
				ChannelNames.Rows[rowchange][3] = rf_value;
			}
			else if (radio_data == EmbeddedStrings.ReadString(54859))
			{
				ChannelNames.Rows[rowchange][3] = kk_value;
			}
			else if (radio_data == EmbeddedStrings.ReadString(11125))
			{
				value = System.Convert.ToDouble(kk_value);
				// Zero takes the row's column 5 value; any other n gives min + res × (n − 1), so
				// with min 100, res 5 and n 3 the result is 110.
				if (value == 0)
				{
					ChannelNames.Rows[rowchange][3] = ChannelNames.Rows[rowchange][5];
				}
				else
				{
					double min = System.Convert.ToDouble(ChannelNames.Rows[rowchange][6]);
					double res = System.Convert.ToDouble(ChannelNames.Rows[rowchange][7]);
					ChannelNames.Rows[rowchange][3] = System.Convert.ToString((min + (res * (value - 1))));
				}
			}
			else if (radio_data == EmbeddedStrings.ReadString(54872))
			{
				value = System.Convert.ToDouble(kk_value);
				ChannelNames.Rows[rowchange][3] = System.Convert.ToString(value);
			}
			else if (radio_data == EmbeddedStrings.ReadString(54901))
			{
				// Stored value is a tenth of the record value, so "250" becomes 25.
				value = (System.Convert.ToDouble(kk_value) / 10);
				ChannelNames.Rows[rowchange][3] = System.Convert.ToString(value);
			}
			else if (radio_data == EmbeddedStrings.ReadString(11096))
			{
				// This tag uses the same list lookup as the earlier branch.
				space_data = kk_value + EmbeddedStrings.ReadString(11169);
				start_within = (freq_data.IndexOf(space_data) + 2);
				fit_section = freq_data.Substring(start_within);
				if (space_data.Length == 2)
				{
					rf_value = fit_section.Substring(0, fit_section.IndexOf(','));
				}
				else
				{
					rf_value = fit_section.Substring(1, (fit_section.IndexOf(',') - 1));
				}
				ChannelNames.Rows[rowchange][3] = rf_value;
			}
		}
	}
}
