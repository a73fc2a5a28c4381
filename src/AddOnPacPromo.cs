/*
 * Decides whether to show a promotional choice dialog and keeps the user's answer in persisted
 * application settings. ShowPromoIfNeeded compares the stored version with the running product
 * version. A changed version always shows the dialog; otherwise the "don't show" flag or a future
 * remind-after time suppresses it. ResetPromoSettings clears all three settings so the next check
 * shows the dialog again. OpenUrl opens a link through the shell and reports failure in a message
 * box.
 */
using System;

namespace RadioControl {
    using System.Diagnostics;
    using System.Windows.Forms;

    public static class AddOnPacPromo {
        public const string AddOnPacUrl =
            "https://addons.example/win4addonpac/?src=inapp";

        public const string AddOnPacPurchaseUrl =
            "https://addons.example/win4addonpac-purchase/?src=inapp";

        static readonly System.TimeSpan DefaultRemindInterval = System.TimeSpan.FromDays(14);
        static readonly System.TimeSpan LongRemindInterval = System.TimeSpan.FromDays(30);

        static string CurrentVersion {
            get {
                return Application.ProductVersion;
            }
        }

        public static void ShowPromoIfNeeded(System.Windows.Forms.IWin32Window owner, bool dialogOption) {
            try {
                var settings = ElmeLix.Properties.Settings.Default;

                // The comparison is ordinal, so an empty stored version, as written by
                // ResetPromoSettings, counts as a new version.
                bool isNewVersion = !System.String.Equals(settings.AddOnPacPromoLastVersion, CurrentVersion, System.StringComparison.Ordinal);

                if (!isNewVersion) {
                    if (settings.AddOnPacPromoDontShow) return;
                    if (System.DateTime.UtcNow < settings.AddOnPacPromoRemindAfterUtc) return;
                }

                DisplayMode result;

                using (var dialog = new ChoiceDialog(dialogOption))
                {
                    dialog.ShowDialog(owner);
                    result = dialog.Choice;
                }

                // Only Option2 opts out; any other choice clears the flag, so reminders resume
                // once the interval passes.
                settings.AddOnPacPromoDontShow = (result == DisplayMode.Option2);

                switch (result) {
                    case DisplayMode.Option2:
                        break;

                    case DisplayMode.Option1:
                        // Option1 defers by 30 days: chosen on day 0, the dialog returns from day
                        // 30 for the same version.
                        settings.AddOnPacPromoRemindAfterUtc =
                            System.DateTime.UtcNow + LongRemindInterval;
                        break;

                    // Any other result, including Option2, gets the 14-day interval; for Option2
                    // the flag blocks it anyway.
                    default:
                        settings.AddOnPacPromoRemindAfterUtc =
                            System.DateTime.UtcNow + DefaultRemindInterval;
                        break;
                }

                // Storing the version only after the dialog means each new version shows the
                // dialog once, even after an opt-out.
                settings.AddOnPacPromoLastVersion = CurrentVersion;
                settings.Save();
            }
            catch (System.Exception) {
            }
        }

        public static void ResetPromoSettings() {
            try {
                var settings = ElmeLix.Properties.Settings.Default;
                settings.AddOnPacPromoDontShow = false;
                // A past date keeps the remind-after check from blocking.
                settings.AddOnPacPromoRemindAfterUtc = new System.DateTime(2000, 1, 1);
                settings.AddOnPacPromoLastVersion = System.String.Empty;
                settings.Save();
            }
            catch (System.Exception) {
            }
        }

        internal static void OpenUrl(string url) {
            try {
                // UseShellExecute lets the shell open the URL with its default handler.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });

            }
            catch (System.Exception e) {
                DialogResult _r = MessageBox.Show(
                    EmbeddedStrings.ReadString(113508) + 
                    url + 
                    EmbeddedStrings.ReadString(52665) + 
                    e.Message,
                    EmbeddedStrings.ReadString(113609),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
    }
}
