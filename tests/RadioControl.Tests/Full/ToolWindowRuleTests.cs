using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The rules the settings and tool windows rest on: the stored-settings field format, the
    /// skin chosen from the settings and the promotion's reminder rules.
    /// </summary>
    public class ToolWindowRuleTests
    {
        [Fact]
        public void SettingsFieldsReadBackAsWritten()
        {
            string[] values = { "plain", "with`backtick", "", null, "~n", "14.074" };
            var writer = new SettingsWriter();
            foreach (string value in values)
                writer.WriteField(value);

            ArrayList fields = PersistentSettings.SplitEscapedFields(System.Text.Encoding.UTF8.GetString(writer.GetBytes()));

            Assert.Equal(values, fields.ToArray());
        }

        private static Panel SkinnedWindow()
        {
            var inner = new Panel();
            inner.Controls.Add(new Button());
            inner.Controls.Add(new Label());
            var outer = new Panel();
            outer.Controls.Add(inner);
            return outer;
        }

        [Fact]
        public void TheStoredSkinStylesAWindow()
        {
            Settings.Default.Skin = EmbeddedStrings.ReadString(107748);
            Panel window = SkinnedWindow();

            Color[] colors = SkinPalette.GetSkinColors(window);

            Assert.Equal(SkinPalette.ApplyGreenSkin(SkinnedWindow()), colors);
            Assert.Equal(Color.Black, window.Controls[0].BackColor);
        }

        [Fact]
        public void AnUnreadableSkinFileFallsBackToTheDefaultSkinForGood()
        {
            Settings.Default.Skin = "NoSuchSkin";
            Settings.Default.SkinFilePath = "/nonexistent/skin.xml";

            Color[] colors = SkinPalette.GetSkinColors(SkinnedWindow());

            Assert.Equal(SkinPalette.ApplyDefaultSkin(SkinnedWindow()), colors);
            Assert.Equal(EmbeddedStrings.ReadString(107786), Settings.Default.Skin);
        }

        [Fact]
        public void APromotionShowsForANewVersionAndThenStaysHiddenAsChosen()
        {
            Settings.Default.AddOnPacPromoLastVersion = "";
            Settings.Default.AddOnPacPromoDontShow = true;
            var closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is ChoiceDialog) { closer.Stop(); form.Close(); return; }
            };
            closer.Start();
            AddOnPacPromo.ShowPromoIfNeeded(null, false);
            closer.Dispose();

            Assert.Equal(Application.ProductVersion, Settings.Default.AddOnPacPromoLastVersion);
            Assert.False(Settings.Default.AddOnPacPromoDontShow);
            Assert.InRange(Settings.Default.AddOnPacPromoRemindAfterUtc, DateTime.UtcNow.AddDays(13), DateTime.UtcNow.AddDays(15));

            Settings.Default.AddOnPacPromoLastVersion = Application.ProductVersion;
            Settings.Default.AddOnPacPromoDontShow = true;
            Settings.Default.AddOnPacPromoRemindAfterUtc = new DateTime(2000, 1, 1);
            Assert.True(Task.Run(() => AddOnPacPromo.ShowPromoIfNeeded(null, false)).Wait(5000));

            DateTime later = DateTime.UtcNow.AddDays(3);
            Settings.Default.AddOnPacPromoDontShow = false;
            Settings.Default.AddOnPacPromoRemindAfterUtc = later;
            Assert.True(Task.Run(() => AddOnPacPromo.ShowPromoIfNeeded(null, false)).Wait(5000));

            Assert.Equal(later, Settings.Default.AddOnPacPromoRemindAfterUtc);
            Assert.Equal(Application.ProductVersion, Settings.Default.AddOnPacPromoLastVersion);
        }
    }
}
