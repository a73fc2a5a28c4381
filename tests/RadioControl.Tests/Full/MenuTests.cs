using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The radio menu editor, command buttons, macros and CW memories, each opened on the radio
    /// window MainForm4 over the link MainForm3 opens to the stand-in radio. Under the hidden-text
    /// fallback a command's prefix, code and terminator read as empty, so what reaches the radio
    /// is the value as the handler formats it.
    /// </summary>
    public class MenuTests
    {

        private static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        /// <summary>
        /// A list read by its text holds no entries of its own; the entry the user picks is added.
        /// </summary>
        private static void Pick(Form form, string combo, string item)
        {
            ComboBox list = Field<ComboBox>(form, combo);
            list.Items.Add(item);
            list.SelectedItem = item;
        }

        /// <summary>
        /// Ends whatever the window wrote with a read of its own, so the stand-in logs it, and
        /// returns what the stand-in logged last.
        /// </summary>
        private static string LastReceived(MainForm3 link, StandInRadio radio, string probe = "ID;")
        {
            link.SendCommand(probe, true);
            return radio.Received().Last();
        }

        /// <summary>
        /// MainForm4 reads and stores its menu slots in column 1 of FilterTable for this model; the
        /// table is the radio's menu as the window last read it, here 141 slots holding value.
        /// </summary>
        private sealed class MenuSlots : IDisposable
        {
            private readonly DataTable saved = MainForm4.FilterTable;
            private readonly string savedMode = MainForm4.CurrentMode;

            public MenuSlots(string value)
            {
                var table = new DataTable();
                table.Columns.Add("Menu");
                table.Columns.Add("Value");
                for (int i = 0; i < 141; i++)
                    table.Rows.Add(Convert.ToString(i + 1), value);
                MainForm4.FilterTable = table;
                MainForm4.CurrentMode = "KX2";
            }

            public void Dispose()
            {
                MainForm4.FilterTable = saved;
                MainForm4.CurrentMode = savedMode;
            }
        }

        [Fact]
        public void AMenuItemIsReadChangedAndReadBack()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (new MenuSlots("3"))
            using (var menu = new CommandForm(window))
            {
                menu.Show();
                Click(menu, "Button01");
                ComboBox item = Field<ComboBox>(menu, "ComboBox02");
                Assert.Equal(3, item.SelectedIndex);

                item.SelectedIndex = 7;
                Assert.Equal("07", window.GetSlice(3, 1));
                Assert.Equal("07;", LastReceived(link, radio, ";"));

                Click(menu, "Button09");
                Click(menu, "Button10");
                Assert.Equal(7, item.SelectedIndex);
            }
        }

        [Fact]
        public void EachMenuCommandCarriesItsValueAsItsHandlerFormatsIt()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (new MenuSlots("3"))
            using (var menu = new CommandForm(window))
            {
                menu.Show();
                Click(menu, "Button01");
                // Filling a page from the radio sends nothing back: slot 3 keeps "3", not "03".
                Assert.Equal("3", window.GetSlice(3, 1));

                Pick(menu, "ComboBox10", "7");
                Assert.Equal("0007", window.GetSlice(0, 1));
                Pick(menu, "ComboBox04", "5");
                Assert.Equal("005", window.GetSlice(8, 1));
                Pick(menu, "ComboBox04", "12345");
                Assert.Equal("12345", window.GetSlice(8, 1));
                Field<ComboBox>(menu, "ComboBox11").SelectedIndex = 9;
                Assert.Equal("9", window.GetSlice(4, 1));

                Click(menu, "Button14");
                Click(menu, "Button03");
                Click(menu, "Button16");
                // A negative value: its sign goes in the command's marker, and the slot keeps it
                // before the padded magnitude.
                Pick(menu, "ComboBox117", "-5");
                Assert.Equal("-05", window.GetSlice(130, 1));

                Click(menu, "Button17");
                Field<NumericUpDown>(menu, "NumericUpDown05").Value = 45;
                Assert.Equal("045", window.GetSlice(134, 1));
            }
        }

        [Fact]
        public void AMenuPageThatFailsToLoadLeavesTheOtherListsWorking()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (new MenuSlots("3"))
            using (var menu = new CommandForm(window))
            {
                menu.Show();
                Click(menu, "Button01");
                window.SetCellText(64, "x");
                Assert.Throws<FormatException>(() => Click(menu, "Button06"));

                Pick(menu, "ComboBox10", "7");
                Assert.Equal("0007", window.GetSlice(0, 1));
            }
        }

        /// <summary>
        /// The second menu editor as MainForm4 makes it: its level page's selection list shows
        /// and stores slot 112, and the blank lists of the handlers whose slot another list holds
        /// store theirs.
        /// </summary>
        [Fact]
        public void TheSecondMenuEditorsLevelPageAndItsBlankListsStoreTheirSlots()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (new MenuSlots("3"))
            using (var menu = new RadioMenuForm3(window))
            {
                menu.Show();
                Click(menu, "button16");
                Click(menu, "button11");
                ComboBox selection = Field<ComboBox>(menu, "combo77");
                Assert.Equal(3, selection.SelectedIndex);
                // The list of slot 26, on another page, is left as it was.
                Assert.Equal(-1, Field<ComboBox>(menu, "combo102").SelectedIndex);

                selection.SelectedIndex = 5;
                Assert.Equal("5", window.GetSlice(112, 1));
                Assert.Equal("5;", LastReceived(link, radio, ";"));

                Field<ComboBox>(menu, "bankIndexCombo").SelectedIndex = 4;
                Assert.Equal("4", window.GetSlice(110, 1));
                Field<ComboBox>(menu, "channelNameCombo").SelectedIndex = 7;
                Assert.Equal("0007", window.GetSlice(77, 1));
                Field<ComboBox>(menu, "channelIndexCombo").SelectedIndex = 4;
                Assert.Equal("04", window.GetSlice(79, 1));
                // A negative value keeps its sign in the slot, so a reload shows it negative.
                Pick(menu, "combo74", "-5");
                Assert.Equal("-05", window.GetSlice(101, 1));
            }
        }

        /// <summary>
        /// The third menu editor as MainForm4 makes it: its scan page's two-digit list shows and
        /// stores slot 62, and the blank lists of a slot another list holds and of a slot no page
        /// loads store their slots.
        /// </summary>
        [Fact]
        public void TheThirdMenuEditorsScanPageAndItsBlankListsStoreTheirSlots()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (new MenuSlots("3"))
            using (var menu = new RadioMenuForm(window))
            {
                menu.Show();
                Click(menu, "button4");
                Click(menu, "fourthTabButton");
                ComboBox padded = Field<ComboBox>(menu, "setting62Box");
                Assert.Equal(3, padded.SelectedIndex);
                padded.SelectedIndex = 45;
                Assert.Equal("45", window.GetSlice(62, 1));
                Assert.Equal("45;", LastReceived(link, radio, ";"));

                Field<ComboBox>(menu, "rowIndex119Box").SelectedIndex = 2;
                Assert.Equal("2", window.GetSlice(119, 1));
                Assert.Equal("3", window.GetSlice(105, 1));
                Field<ComboBox>(menu, "altTertiary122Box").SelectedIndex = 6;
                Assert.Equal("6", window.GetSlice(122, 1));
            }
        }

        [Fact]
        public void ACwMemoryIsSentAndAnEmptyOneOrAnEmptyCommandIsNot()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (var memories = new CwMemoryForm(window))
            {
                memories.Show();
                Field<TextBox>(memories, "messageTextBox1").Text = "CQ TEST";
                Click(memories, "saveButton");
                Assert.Equal("ID;", LastReceived(link, radio));
                // Box 2 is empty, so saving sent that one memory only.
                string[] received = radio.Received();
                Assert.Equal("CQ TEST;", received[received.Length - 2]);

                // The memory button's command is a hidden text, and the link refuses the empty
                // command.
                int before = received.Length;
                Click(memories, "memoryButton1");
                Assert.Equal("ID;", LastReceived(link, radio));
                Assert.Equal(before + 1, radio.Received().Length);
            }
        }

        [Fact]
        public void AMacroButtonWithNothingSavedSendsNothing()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            using (var watcher = new ModalWatcher())
            using (var macros = new MacroForm(window))
            {
                Settings.Default.Macro1 = "";
                macros.Show();
                macros.Macro1Button.PerformClick();
                Assert.Equal("ID;", LastReceived(link, radio));
                Assert.Empty(watcher.Messages);
            }
        }

        /// <summary>
        /// MainForm9 is the radio window the program opens: its button beside the keyer opens the
        /// CW memories, and a saved memory goes out with the terminator that window adds.
        /// </summary>
        [Fact]
        public void TheStartWindowsButtonBesideTheKeyerOpensTheCwMemoriesThatSendTheirText()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Button button = (Button)window.Controls.Find("DetailButton1", true).Single();
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                CwMemoryForm memories = Application.OpenForms.OfType<CwMemoryForm>().Single();
                try
                {
                    Field<TextBox>(memories, "messageTextBox2").Text = "TEST DE";
                    Click(memories, "saveButton");
                    string[] received = radio.ReceivedThrough(link);
                    Assert.Equal("TEST DE;", received[received.Length - 2]);
                }
                finally
                {
                    memories.Close();
                }
            }
        }

        /// <summary>
        /// The menu window made as the start window's menu item makes it: its header button opens
        /// the header notice, though the window's Shown handler fails on the empty menu table.
        /// </summary>
        [Fact]
        public void TheMenuWindowsHeaderButtonOpensTheHeaderNotice()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            using (var menu = new RadioMenuForm2(window))
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => menu.Show());
                Button button = (Button)menu.Controls.Find("headerButton", true).Single();
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                Form notice = Application.OpenForms.OfType<HeaderForm>().Single();
                notice.Close();
            }
        }

        /// <summary>
        /// On the start window a command button's macro is refused whole, with a message, since
        /// the window's check for unwanted text finds a hidden text in any macro; an empty one
        /// is passed over without a message.
        /// </summary>
        [Fact]
        public void OnTheStartWindowACommandButtonsMacroIsRefusedWholeAndAnEmptyOneSilently()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            using (var watcher = new ModalWatcher())
            using (var macros = new MacroForm(window))
            {
                Settings.Default.Macro1 = "FA014074000;MD03;";
                Settings.Default.Macro2 = "";
                macros.Show();
                macros.Macro1Button.PerformClick();
                Click(macros, "Macro2Button");
                Assert.Single(watcher.Messages);
                Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("FA") || c.StartsWith("MD"));
            }
        }
    }
}
