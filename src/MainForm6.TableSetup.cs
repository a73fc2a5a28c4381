/*
 * Fills two form-level DataTables, BasicTable and ChannelNames, with column names read from
 * EmbeddedStrings and then with the given string rows, returning the same table object it filled.
 * ChannelNames gets two or ten columns depending on CurrentMode.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{



		private DataTable BuildBasicTable(List<string[]> rows)
		{
			BasicTable.Columns.Add(EmbeddedStrings.ReadString(67579));
			BasicTable.Columns.Add(EmbeddedStrings.ReadString(67598));
			// Each array fills the columns left to right; more values than columns makes Rows.Add
			// throw, while fewer leave the remaining cells at their column default.
			foreach (string[] row in rows)
			{
				BasicTable.Rows.Add(row);
			}
			return BasicTable;
		}

		private DataTable BuildDetailTable(List<string[]> rows)
		{
			// This mode check sets the row width, so callers must pass rows of at most two values
			// in this mode and at most ten otherwise.
			if (CurrentMode == EmbeddedStrings.ReadString(19780))
			{
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67579));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67598));
				foreach (string[] row in rows)
				{
					ChannelNames.Rows.Add(row);
				}
			}
			else
			{
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67579));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(595));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67609));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67598));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67632));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67641));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67648));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67655));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67666));
				ChannelNames.Columns.Add(EmbeddedStrings.ReadString(67679));
				foreach (string[] row in rows)
				{
					ChannelNames.Rows.Add(row);
				}
			}
			return ChannelNames;
		}
	}
}
