namespace RadioControl {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Reads delimited text a line at a time, from a file, a reader, or the text file of a table
    /// named by a query. The first line that is read names the columns;
    /// every later line gives its values, split at Delimiter. A line with more values than there
    /// are names adds unnamed (null) columns. The settings (delimiter, skipping of empty lines)
    /// round-trip through an XML document.
    /// </summary>
    public abstract class DataSourceBase {

        private const String RootElement = "DataSource";
        private const String DelimiterElement = "Delimiter";
        private const String SkipEmptyLinesElement = "SkipEmptyLines";

        private TextReader reader;
        private String table;

        protected DataSourceBase()
        {
            Delimiter = ',';
            SkipEmptyLines = true;
            ColumnNames = new List<String>();
            Values = new List<String>();
        }

        public Char Delimiter { get; set; }
        public Boolean SkipEmptyLines { get; set; }
        public PortSelection State { get; private set; }
        public List<String> ColumnNames { get; private set; }
        public List<String> Values { get; private set; }
        public Int32 LineNumber { get; private set; }
        public Boolean IsEmptyLine { get; private set; }

        public void Open(String path)
        {
            Open(path, Encoding.UTF8);
        }

        public void Open(String path, Encoding encoding)
        {
            Open(new StreamReader(path, encoding));
        }

        public void Open(TextReader textReader)
        {
            Close();
            reader = textReader;
            ColumnNames = new List<String>();
            Values = new List<String>();
            LineNumber = 0;
            State = PortSelection.Option1;
        }

        /// <summary>
        /// Names the table the next Load reads, as a query of the form "select * from TABLE".
        /// </summary>
        public void SetQuery(String query)
        {
            String[] words = (query ?? "").Split((Char[])null, StringSplitOptions.RemoveEmptyEntries);
            Int32 from = Array.FindIndex(words, w => String.Equals(w, "from", StringComparison.OrdinalIgnoreCase));
            table = from >= 0 && from + 1 < words.Length ? words[from + 1] : null;
        }

        /// <summary>
        /// Opens the table of the last query: the text file of that name (.csv) beside the
        /// program. False, with nothing open, when there is no such file.
        /// </summary>
        public Boolean Load()
        {
            Close();
            String path = table == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, table + ".csv");
            if (path == null || !File.Exists(path))
                return false;
            Open(path);
            return true;
        }

        public void Close()
        {
            reader?.Dispose();
            reader = null;
            State = PortSelection.Option0;
        }

        /// <summary>
        /// Reads the next line with values into Values; false at the end of the text. The
        /// column-name line, and empty lines when SkipEmptyLines is set, are read past.
        /// </summary>
        public Boolean ReadLine()
        {
            if (reader == null)
                return false;
            State = PortSelection.Option2;
            String line;
            while ((line = reader.ReadLine()) != null)
            {
                LineNumber++;
                IsEmptyLine = line.Length == 0;
                if (IsEmptyLine && SkipEmptyLines)
                    continue;
                List<String> fields = new List<String>(line.Split(Delimiter));
                if (LineNumber == 1 && ColumnNames.Count == 0)
                {
                    ColumnNames.AddRange(fields);
                    continue;
                }
                Values = IsEmptyLine ? new List<String>() : fields;
                while (ColumnNames.Count < Values.Count)
                    ColumnNames.Add(null);
                return true;
            }
            State = PortSelection.Option3;
            return false;
        }

        public virtual void LoadSettings(XmlDocument document)
        {
            XmlElement element = document.DocumentElement[DelimiterElement];
            if (element != null && element.InnerText.Length > 0)
                Delimiter = element.InnerText[0];
            element = document.DocumentElement[SkipEmptyLinesElement];
            if (element != null)
                SkipEmptyLines = Convert.ToBoolean(element.InnerText);
        }

        public virtual XmlDocument SaveSettings()
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement(RootElement));
            XmlElement element = document.CreateElement(DelimiterElement);
            element.InnerText = Delimiter.ToString();
            document.DocumentElement.AppendChild(element);
            element = document.CreateElement(SkipEmptyLinesElement);
            element.InnerText = SkipEmptyLines.ToString();
            document.DocumentElement.AppendChild(element);
            return document;
        }
    }
}
