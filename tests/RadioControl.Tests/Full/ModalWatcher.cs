using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RadioControl.Tests
{
    /// <summary>
    /// Closes every message box the program opens while a test runs on the UI thread, and keeps
    /// the text each one showed.
    /// </summary>
    internal sealed class ModalWatcher : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };

        public List<string> Messages { get; } = new List<string>();

        public ModalWatcher()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box draws its text itself and keeps it in a field of its own.
                    var texts = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form));
                    Messages.Add(string.Join("|", texts.Where(t => !string.IsNullOrEmpty(t)).Prepend(form.Text)));
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();

        /// <summary>
        /// Runs the action and closes each window of type T that opens meanwhile, modal ones too;
        /// gives how many opened.
        /// </summary>
        public static int ClosedWhile<T>(Action action) where T : Form
        {
            int shown = 0;
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (T form in Application.OpenForms.OfType<T>().ToList())
                    {
                        shown++;
                        form.Close();
                    }
                };
                closer.Start();
                action();
            }
            return shown;
        }
    }
}
