namespace RadioControl
{
    internal static class RecordStoreMenuValues
    {
        /// <summary>
        /// ConfigForm's name for GetSlice: the radio window's menu table, row and column.
        /// </summary>
        internal static string ReadMenuValue(this IRecordStore store, int row, int column) => store.GetSlice(row, column);
    }
}
