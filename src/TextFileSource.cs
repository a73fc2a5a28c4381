/*
 * Reads lines through DataSourceBase and builds a DataTable from them, which ToDataSet and
 * ToXmlDocument wrap. Columns are added lazily as ColumnNames grows, with an optional leading
 * column holding each row's line number. Trailing rows can then be dropped. The field columnsAdded
 * is shared by ToDataTable and AddColumns to track which names are already columns. The two extra
 * settings are written to and read from the same XML document as the base settings, and their
 * setters refuse changes while State is Option2.
 */
namespace RadioControl {
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Xml;

    public class TextFileSource : DataSourceBase {

        public const bool DefaultIncludeFileLineNumber = false;
        public const Int32 DefaultSkipEndingDataRows = 0;
        private const String IncludeFileLineNumberElement = "IncludeFileLineNumber";
        private const String SkipEndingDataRowsElement = "SkipEndingDataRows";
        private const String FileLineNumberColumn = "FileLineNumber";

        private Boolean includeFileLineNumber;
        private Int32 skipEndingDataRows;
        /// <summary>
        /// Counts ColumnNames entries already added to the table, not counting the line-number
        /// column; reset at the start of every ToDataTable call.
        /// </summary>
        private Int32 columnsAdded;

        public TextFileSource()
        {
            IncludeFileLineNumber = false;
            SkipEndingDataRows = 0;
        }

        /// <summary>
        /// Each opening constructor runs the default constructor first, so both settings are reset
        /// before Open reads anything.
        /// </summary>
        public TextFileSource(String path) :
            this()
        {
            Open(path);
        }

        public TextFileSource(String path, Encoding encoding) :
            this()
        {
            Open(path, encoding);
        }

        public TextFileSource(TextReader reader) :
            this()
        {
            Open(reader);
        }

        /// <summary>
        /// A duplicate name gets a new one formatted from the name and a suffix of 1, 2, 3 and so
        /// on until an unused one is found; a null name gets an automatically named column.
        /// </summary>
        private static void AddColumn(DataTable table, String columnName)
        {
            if (columnName != null)
            {
                if (table.Columns[columnName] == null)
                {
                    table.Columns.Add(columnName);
                }
                else
                {
                    String uniqueName;
                    Int32 suffix = 0;
                    DataColumn existing;

                    do
                    {
                        uniqueName = String.Format(EmbeddedStrings.ReadString(38785), columnName, (suffix = suffix + 1));
                        existing = table.Columns[uniqueName];
                    }
                    while (existing != null);

                    table.Columns.Add(uniqueName);
                }
            }
            else
            {
                table.Columns.Add();
            }
        }

        public Boolean IncludeFileLineNumber
        {
            get { return includeFileLineNumber; }
            set
            {
                // Changing the setting is refused while State is Option2.
                if (State == PortSelection.Option2)
                    throw new InvalidOperationException(EmbeddedStrings.ReadString(36831));
                includeFileLineNumber = value;
            }
        }
        public Int32 SkipEndingDataRows
        {
            get { return skipEndingDataRows; }
            set
            {
                // The assignment runs only after the state check passes, and a negative value is
                // then clamped, so -3 is stored as 0.
                if (State == PortSelection.Option2)
                    throw new InvalidOperationException(EmbeddedStrings.ReadString(36831)); skipEndingDataRows = value;
                if (skipEndingDataRows < 0)
                    skipEndingDataRows = 0;
            }
        }

        public XmlDocument ToXmlDocument()
        {
            DataSet dataSet = ToDataSet();
            XmlDocument document = null;

            if (dataSet != null)
            {
                document = new XmlDocument();
                // The DataSet's XML text is parsed into a new document, so later edits to the
                // document do not reach the table.
                document.LoadXml(dataSet.GetXml());
            }

            return document;
        }

        public DataSet ToDataSet()
        {
            DataTable table = ToDataTable();
            DataSet dataSet = null;

            if (table != null)
            {
                dataSet = new DataSet();
                dataSet.Tables.Add(table);
            }

            return dataSet;
        }

        /// <summary>
        /// Reads until ReadLine returns false, so the source's remaining lines are consumed by one
        /// call.
        /// </summary>
        public DataTable ToDataTable()
        {
            DataRow row;
            DataTable table = new DataTable();
            table.BeginLoadData();

            columnsAdded = 0;

            while (ReadLine())
            {
                // Columns are added before the row is filled whenever ColumnNames has grown, so a
                // row with more names than earlier rows still has somewhere to put its values.
                if (ColumnNames.Count > columnsAdded)
                    AddColumns(table);

                // A row is skipped only when SkipEmptyLines is set and the current line is empty,
                // so skipped lines never count toward SkipEndingDataRows.
                if ((!SkipEmptyLines) || (!IsEmptyLine))
                {
                    row = table.NewRow();
                    if (includeFileLineNumber)
                    {
                        row[0] = LineNumber;
                        for (int index = 0; index < Values.Count; index++)
                            row[index + 1] = Values[index];
                    }
                    else
                    {
                        DataRow target = row;
                        Object[] items = Values.ToArray();

                        // ItemArray fills columns from position 0 in order, which matches the
                        // layout when there is no line-number column.
                        target.ItemArray = items;
                    }

                    table.Rows.Add(row);
                }
            }

            // Names that became known only at the last line still become columns after the loop.
            if (ColumnNames.Count > columnsAdded)
                AddColumns(table);

            Int32 rowsToSkip = skipEndingDataRows;
            // Removes at most skipEndingDataRows rows from the end and stops on an empty table;
            // with 2 to skip and 1 row, the table ends up empty.
            while (rowsToSkip-- > 0 && table.Rows.Count > 0)
                table.Rows.RemoveAt(table.Rows.Count - 1);

            table.EndLoadData();
            return table;
        }

        private void AddColumns(DataTable table)
        {
            // Added only on the first call, when no columns exist yet, so the line-number column
            // always sits at index 0.
            if (includeFileLineNumber && columnsAdded < 1)
            {
                table.Columns.Add(EmbeddedStrings.ReadString(38798));
            }

            // columnsAdded advances with each column, so the next call starts at the first name
            // not yet added.
            for (Int32 index = columnsAdded; index < ColumnNames.Count; index++, columnsAdded++)
                AddColumn(table, ColumnNames[index]);
        }

        public override void LoadSettings(XmlDocument document)
        {
            base.LoadSettings(document);
            // Fields are reset first so that an element missing from the document leaves the
            // default and not a value from earlier.
            includeFileLineNumber = false;
            skipEndingDataRows = 0;

            XmlElement element = document.DocumentElement[EmbeddedStrings.ReadString(38827)];
            if (element != null && element.InnerText != null)
                IncludeFileLineNumber = Convert.ToBoolean(element.InnerText);

            element = document.DocumentElement[EmbeddedStrings.ReadString(38870)];
            if (element != null && element.InnerText != null)
                SkipEndingDataRows = Convert.ToInt32(element.InnerText);
        }

        public override XmlDocument SaveSettings()
        {
            XmlDocument document = base.SaveSettings();

            XmlElement element = document.CreateElement(EmbeddedStrings.ReadString(38827));
            // Boolean.ToString gives "True" or "False", which Convert.ToBoolean accepts when the
            // settings are loaded again.
            element.InnerText = IncludeFileLineNumber.ToString();
            document.DocumentElement.AppendChild(element);

            element = document.CreateElement(EmbeddedStrings.ReadString(38870));
            element.InnerText = skipEndingDataRows.ToString();
            document.DocumentElement.AppendChild(element);
            return document;
        }
    }
}
