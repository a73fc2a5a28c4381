/*
 * Builds an exportable table of stored memory settings for the selected radio model and saves it
 * as XML, speaks help for that feature, and releases the form's components. ExportChannels picks a
 * table name from currentMode and fills rows whose values come from appSettings.ReadSetting. It
 * then wraps the table in a DataSet and writes it to a file chosen in saveDialog, starting in a
 * Memory Files folder under the user's documents. AnnounceSettings refreshes the active and
 * inactive colours from the skin palette and focuses the speak checkbox. When speech is enabled it
 * also reads out guidance that depends on that checkbox. Neither handler uses its sender or event
 * arguments.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RadioControl
{
  public partial class MainForm5 : Form
  {
    /// <summary>
    /// Each matched model replaces channelTable with a fresh table named after that model, so rows
    /// from an earlier export do not carry over. The model name is therefore recorded in the saved
    /// XML. Every row pairs a Source label with a Value string read from appSettings. Any exception
    /// thrown inside the try is reported in a message box instead of propagating to the caller.
    /// </summary>
    private void ExportChannels(object sender,
      EventArgs e)
    {
      try
      {
        // The model string must equal one of these literals exactly; if none matches, channelTable
        // is not reassigned and keeps whatever it referenced before this call.
        if (currentMode == "ICOM-IC-9700")
        {
          channelTable = new DataTable("ICOM-IC-9700 Memory Operations");
        }
        else if (currentMode == "FT-991")
        {
          channelTable = new DataTable("FT-991 Memory Operations");
        }
        else if (currentMode == "FT-818")
        {
          channelTable = new DataTable("FT-818 Memory Operations");
        }
        else if (currentMode == "FT-857-D")
        {
          channelTable = new DataTable("FT-857-D Memory Operations");
        }
        else if (currentMode == "FT-897-D")
        {
          channelTable = new DataTable("FT-897-D Memory Operations");
        }
        else if (currentMode == "IC-7300")
        {
          // IC-7300 gets a named table, but none of the row-filling branches below test for it, so
          // its export carries the two columns and no rows.
          channelTable = new DataTable("IC-7300 Memory Operations");
        }
        // Two string columns: Source holds the label for a setting and Value holds its stored
        // text; every object array passed to Rows.Add below follows this order.
        channelTable.Columns.Add("Source", typeof(string));
        DataColumn valueColumn = channelTable.Columns.Add("Value", typeof(string));
        // The IC-9700 and FT-991 share one 18-row layout: sixteen literal labels, each paired with
        // its own fixed settings key, followed by two rows whose label and key both come from
        // EmbeddedStrings.
        if ((currentMode == "ICOM-IC-9700") || (currentMode == "FT-991"))
        {
          channelTable.Rows.Add(new object[] { "Band", appSettings.ReadSetting("dd11db36cc69614e2c3d4ccbfb913cbbf3e8bdf884bf87e010e1a9cc1e1e062f") });
          DataRow callsignRow = channelTable.Rows.Add(new object[] { "Callsign", appSettings.ReadSetting("8578269c0489cb4fa7eeed3d56c7d2d628e1be7d8e6f246c6b2c5bbb43709c3d") });
          channelTable.Rows.Add(new object[] { "Date", appSettings.ReadSetting("c9c2f113506e84f8ab9ee6a7083f8854a36208ad0aee449ab0f59eec00df057e") });
          DataRow descriptionRow = channelTable.Rows.Add(new object[] { "Description", appSettings.ReadSetting("6b9e33ca1efc0029695bfce71e634d47fb58ff1d3e4a009ee2988b8fd8339ed9") });
          DataRow frequencyRow = channelTable.Rows.Add(new object[] { "Frequency", appSettings.ReadSetting("e3b651b5a93fddc659fb16eed5a3f98a168327b8858bd215d90e6c164937e5de") });
          channelTable.Rows.Add(new object[] { "Grid Square", appSettings.ReadSetting("9bf9cb91973f433ab1858fc83f8cdc1418739b616678320f3fac7c479cdd7b95") });
          channelTable.Rows.Add(new object[] { "IOTA", appSettings.ReadSetting("a7c7082d47644ecaafb10655556b368e16ee37b870f608eb5488e3103b521731") });
          channelTable.Rows.Add(new object[] { "Mode", appSettings.ReadSetting("e49c972c3fcf94ff473cbc4cb6f6230c41e00d29b837a03a0419c52e3e7addb9") });
          DataRow nameRow = channelTable.Rows.Add(new object[] { "Name", appSettings.ReadSetting("429193fe7fe6797d46bebb1869e2399f87e48a7229f99a141b85c27edb78eec3") });
          DataRow websiteRow = channelTable.Rows.Add(new object[] { "Website", appSettings.ReadSetting("ee7fd0e06262f3ff99f59b0b042ddbb497dcbfa4ea51e93fda8df730bba4daa3") });
          channelTable.Rows.Add(new object[] { "Dups", appSettings.ReadSetting("3d983eee450145363f2a39f6c442b449df0864bf355f18a337bb99127497aeb6") });
          channelTable.Rows.Add(new object[] { "RST Received", appSettings.ReadSetting("ba15d4244a845e19afa701243c4590920c543747ffc3ac5016dff1f1f4e23ab4") });
          channelTable.Rows.Add(new object[] { "RST Sent", appSettings.ReadSetting("71c8d573c6edfe0bc366da7ac89c50e74d16f62ce2dd446d6bb840cc2fea0c4b") });
          DataRow memoryNumberRow = channelTable.Rows.Add(new object[] { "Mem. No.", appSettings.ReadSetting("21d8137af6bad63f6e3c79219e381296169a104a491cd5f1a18e6f9f6074dc85") });
          DataRow stateRow = channelTable.Rows.Add(new object[] { "State", appSettings.ReadSetting("6a0c2959b25e9cd4f84fae6f9a037056293f97fdf77f13b471e6481030dd2d36") });
          DataRow powerRow = channelTable.Rows.Add(new object[] { "TX Power", appSettings.ReadSetting("75ebdffc6adc09c7a67ab3711a3700e4f574b6faf94ac08d4fdb32b401bd7469") });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(153764), appSettings.ReadSetting(EmbeddedStrings.ReadString(153771)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(153782), appSettings.ReadSetting(EmbeddedStrings.ReadString(153789)) });
        }
        else if (currentMode == "FT-818")
        {
          // The FT-818 layout starts with seven rows whose labels and keys come from
          // EmbeddedStrings. It then repeats the first eleven rows of the IC-9700/FT-991 layout,
          // Band through Dups, with the same keys, giving 18 rows in all.
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(64729), appSettings.ReadSetting(EmbeddedStrings.ReadString(153800)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(64804), appSettings.ReadSetting(EmbeddedStrings.ReadString(153811)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(64901), appSettings.ReadSetting(EmbeddedStrings.ReadString(153822)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(90483), appSettings.ReadSetting(EmbeddedStrings.ReadString(153833)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(90490), appSettings.ReadSetting(EmbeddedStrings.ReadString(153844)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(153855), appSettings.ReadSetting(EmbeddedStrings.ReadString(153862)) });
          channelTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(153873), appSettings.ReadSetting(EmbeddedStrings.ReadString(153880)) });
          channelTable.Rows.Add(new object[] { "Band", appSettings.ReadSetting("dd11db36cc69614e2c3d4ccbfb913cbbf3e8bdf884bf87e010e1a9cc1e1e062f") });
          channelTable.Rows.Add(new object[] { "Callsign", appSettings.ReadSetting("8578269c0489cb4fa7eeed3d56c7d2d628e1be7d8e6f246c6b2c5bbb43709c3d") });
          channelTable.Rows.Add(new object[] { "Date", appSettings.ReadSetting("c9c2f113506e84f8ab9ee6a7083f8854a36208ad0aee449ab0f59eec00df057e") });
          channelTable.Rows.Add(new object[] { "Description", appSettings.ReadSetting("6b9e33ca1efc0029695bfce71e634d47fb58ff1d3e4a009ee2988b8fd8339ed9") });
          channelTable.Rows.Add(new object[] { "Frequency", appSettings.ReadSetting("e3b651b5a93fddc659fb16eed5a3f98a168327b8858bd215d90e6c164937e5de") });
          channelTable.Rows.Add(new object[] { "Grid Square", appSettings.ReadSetting("9bf9cb91973f433ab1858fc83f8cdc1418739b616678320f3fac7c479cdd7b95") });
          channelTable.Rows.Add(new object[] { "IOTA", appSettings.ReadSetting("a7c7082d47644ecaafb10655556b368e16ee37b870f608eb5488e3103b521731") });
          channelTable.Rows.Add(new object[] { "Mode", appSettings.ReadSetting("e49c972c3fcf94ff473cbc4cb6f6230c41e00d29b837a03a0419c52e3e7addb9") });
          channelTable.Rows.Add(new object[] { "Name", appSettings.ReadSetting("429193fe7fe6797d46bebb1869e2399f87e48a7229f99a141b85c27edb78eec3") });
          channelTable.Rows.Add(new object[] { "Website", appSettings.ReadSetting("ee7fd0e06262f3ff99f59b0b042ddbb497dcbfa4ea51e93fda8df730bba4daa3") });
          channelTable.Rows.Add(new object[] { "Dups", appSettings.ReadSetting("3d983eee450145363f2a39f6c442b449df0864bf355f18a337bb99127497aeb6") });
        }
        else if ((currentMode == "FT-857-D") || (currentMode == "FT-897-D"))
        {
          // FT-857-D and FT-897-D rows are numbered from appSettings.Count(), and each key is the
          // fixed prefix with the row number appended. For example, if Count returns 5, the 18
          // rows are labelled 5 through 22 and read the keys prefix+"5" through prefix+"22". Both
          // labels and keys therefore shift whenever the number of stored settings changes.
          int firstChannel = appSettings.Count();
          DataRow row0 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 1), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 1)) });
          DataRow row2 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 2), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 2)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 3), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 3)) });
          DataRow row4 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 4), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 4)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 5), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 5)) });
          DataRow row6 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 6), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 6)) });
          DataRow row7 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 7), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 7)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 8), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 8)) });
          DataRow row9 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 9), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 9)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 10), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 10)) });
          DataRow row11 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 11), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 11)) });
          DataRow row12 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 12), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 12)) });
          DataRow row13 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 13), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 13)) });
          DataRow row14 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 14), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 14)) });
          channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 15), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 15)) });
          DataRow row16 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 16), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 16)) });
          DataRow row17 = channelTable.Rows.Add(new object[] { Convert.ToString(firstChannel + 17), appSettings.ReadSetting("614695fad1e7a4c2e48e214e521455601d84ac2571755e61e5856713096ee25a2" + Convert.ToString(firstChannel + 17)) });
        }

        // The DataSet name becomes the document element of the written XML, and each row of
        // channelTable is written beneath it as an element carrying the table's name.
        DataSet memoryData = new DataSet("Memory Operations");
        memoryData.Tables.Add(channelTable);
        // SpecialFolder.Personal resolves to the user's Documents folder on Windows.
        // CreateDirectory does nothing when Memory Files already exists, so the dialog can always
        // open there.
        string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        string memoryFolder = Path.Combine(documentsPath, "Memory Files");
        DirectoryInfo createdFolder = Directory.CreateDirectory(memoryFolder);
        saveDialog.InitialDirectory = memoryFolder;
        // Only an OK result writes anything; cancelling leaves the disk untouched. WriteXml with a
        // file name replaces the contents of an existing file of that name.
        if (saveDialog.ShowDialog() == DialogResult.OK)
        {
          memoryData.WriteXml(saveDialog.FileName);
        }
      }
      catch (Exception ex)
      {
        // Concatenating the exception itself shows its ToString text, which includes the exception
        // type, message and stack trace.
        DialogResult result = MessageBox.Show("Error on memory recall formatting: " + ex);
      }
    }

    /// <summary>
    /// Gives spoken help for the export feature. Reloading the skin colours and moving focus to the
    /// speak checkbox happen every time, whether or not speech is enabled.
    /// </summary>
    private void AnnounceSettings(object sender,
      EventArgs e)
    {
      Color[] colors = new Color[4];
      // The array returned for colorPanel replaces the one just allocated. Index 0 becomes the
      // active colour and index 1 the inactive one, so the palette must supply at least two
      // entries.
      colors = SkinPalette.GetSkinColors(colorPanel);
      activeColor = colors[0];
      inactiveColor = colors[1];
      bool focused = speakCheckBox.Focus();
      if (ElmeLix.Properties.Settings.Default.SpeechEnable)
      {
        // Speech already under way is cancelled before the new messages are started.
        SpeechAnnouncer.CancelSpeech();
        SpeechAnnouncer.Speak("Use this feature to create a file of the memory definitions, which may be edited ans saved, either manually, or, optionally, via Wintest Logger menu selections.");
        // The checkbox picks the middle message: checked states where the details are saved,
        // unchecked offers to save now or leave with Escape.
        if (speakCheckBox.Checked)
        {
          SpeechAnnouncer.Speak("Details are saved at Documents, buggies-rad-lab, files, memory files.");
        }
        else
        {
          SpeechAnnouncer.Speak("You may save these details at this time if you wish. Otherwise, page left by Escape key.");
        }
        // This keyboard hint is spoken in both cases, after the checkbox-dependent message.
        SpeechAnnouncer.Speak("Use Alt-V, to read the Memory Format and Structure file.");
      }
    }

    /// <summary>
    /// Standard dispose pattern: the components container is disposed only on an explicit Dispose
    /// (disposing true) and only when it exists. Base Form disposal runs last in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
