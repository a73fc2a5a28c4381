/*
 * Fills two form-level DataTables from lists of string arrays, naming columns through
 * EmbeddedStrings and then adding one row per record. Both methods change and return the shared
 * tables instead of making new ones, so a second call on the same table repeats the column names,
 * which DataTable rejects.
 */
namespace RadioControl {
public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {
private System.Data.DataTable BuildSimpleTable(System.Collections.Generic.List<string[]> records) {
FilterTable.Columns.Add(EmbeddedStrings.ReadString(67579));
FilterTable.Columns.Add(EmbeddedStrings.ReadString(67598));
foreach (string[] record in records) {
// Rows.Add places array entries by position, so each record's order must match the columns just
// added; a longer record throws.
FilterTable.Rows.Add(record);
}
return FilterTable;
}

private System.Data.DataTable BuildResultTable(System.Collections.Generic.List<string[]> records) {
// ActiveMode picks the layout: the matching mode gets the same two columns as the filter table,
// any other mode gets ten.
if (ActiveMode==EmbeddedStrings.ReadString(19780)) {
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67579));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67598));
foreach (string[] record in records) {
ChannelList.Rows.Add(record);
}
}
else {
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67579));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(595));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67609));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67598));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67632));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67641));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67648));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67655));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67666));
ChannelList.Columns.Add(EmbeddedStrings.ReadString(67679));
foreach (string[] record in records) {
// Records here need up to ten entries in this column order.
ChannelList.Rows.Add(record);
}
}
return ChannelList;
}
}
}
