/*
 * Keeps a string-keyed Hashtable of settings and saves it through an EnvironmentValidator as UTF-8
 * bytes: a run of escaped fields, each followed by a separator, alternating key and value.
 * SettingsWriter encodes the fields and SplitEscapedFields splits them back, where '~' marks
 * escapes and the empty and null cases. PersistentSettings reads its store once, on Initialize,
 * and writes on Save, Flush or Commit. FrequencyMonitor copies frequency and mode strings from one
 * of two forms every 500 ms, runs an HrdServer bound to itself, and forwards reads and commands to
 * an attached IRecordStore.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using Microsoft.Win32;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using System.IO;

namespace RadioControl
{
    //store the term as the key, then store the variable into value inside the hashtable
    internal partial class PersistentSettings
    {
        /// <summary>
        /// Holds the actual bytes; SaveToStore and LoadFromStore only pass data to and from this
        /// object.
        /// </summary>
        internal EnvironmentValidator store;

        /// <summary>
        /// Keys are cast to string in Serialize, so a key of another type throws
        /// InvalidCastException on save; values are saved via ToString, so after a reload each
        /// value is a string or null.
        /// </summary>
        internal Hashtable values = new Hashtable();
        private bool loaded = false;

        public PersistentSettings(EnvironmentValidator store)
        {
            this.store = store;
        }
        /// <summary>
        /// Loads at most once; later calls keep the in-memory values even if the store has changed.
        /// </summary>
        private void EnsureLoaded()
        {
            if (!loaded)
            {
                LoadFromStore();
                loaded = true;
            }
        }

        public void Save()
        {
            SaveToStore();
        }
        /// <summary>
        /// Serialize returns null when the table is empty, so an empty array is passed instead and
        /// an empty table still overwrites what the store held before.
        /// </summary>
        internal virtual bool SaveToStore()
        {
            byte[]
            data = Serialize();
            if (data == null)
                data = new byte[0];
            if (data != null)
            {
                store.SaveToStore(data);
            }
            return false;
        }
        /// <summary>
        /// Null or zero-length data skips Deserialize, leaving values as they were; otherwise
        /// Deserialize clears the table first, so a load replaces entries rather than merging them.
        /// </summary>
        internal virtual void LoadFromStore()
        {
            loaded = true;
            byte[]
            data = store.LoadFromStore();
            if (data != null
                && data.Length > 0)
                Deserialize(data);
        }

        internal void Flush()
        {
            bool
            saved = SaveToStore();
        }

        internal void Initialize()
        {
            EnsureLoaded();
        }

        internal void Commit()
        {
            bool
            committed = SaveToStore();
        }
        /// <summary>
        /// Writes each entry as key then value, so the fields alternate key, value in the same
        /// order the parser pairs them; a null value becomes a bare separator, which
        /// SplitEscapedFields reads back as null.
        /// </summary>
        private byte[] Serialize()
        {
            SettingsWriter
            writer = new SettingsWriter();
            string
            key;
            object
            value;
            IEnumerator
            keys = values.Keys.GetEnumerator();
            try
            {
                while (
                    keys.MoveNext())
                {
                    key
                        = (string)keys.Current;
                    writer.WriteField(key.ToString());
                    value = values[key];
                    writer.WriteField(value != null ? value.ToString() : null);
                }
            }
            finally
            {
                // Hashtable enumerators need not be IDisposable, so disposal is only done when the
                // cast succeeds.
                IDisposable
                disposable =
                    keys as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            return writer.GetBytes();
        }
        private void Deserialize(byte[] bytes)
        {
            values.Clear();
            if (bytes != null)
            {
                string
                text = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                ArrayList
                fields = SplitEscapedFields(text);
                // Pairs field index with index + 1, so the field list is expected to hold an even
                // count.
                for (int
                index = 0; index < fields.Count; index += 2)
                    values[fields[index]] = fields[
                    index + 1];
            }
        }
        /// <summary>
        /// Scans for backtick separators. A backtick directly after '~' counts as escaped: position
        /// moves past it but fieldStart stays, so the field spans it. Example: "a`1`" gives the
        /// slices "a" and "1", each passed through ArrayUtil.Unescape; "a``" gives "a" then null;
        /// the trailing backtick adds no extra field because the loop ends at the text's end.
        /// </summary>
        internal static ArrayList SplitEscapedFields(string text)
        {
            ArrayList
            fields = new ArrayList();
            if (text == null || text.Length == 0)
            {
                return fields;
            }
            int
            position = 0;
            int
            fieldStart = position;
            while (
                position < text.Length)
            {
                int
                separatorIndex = text.IndexOf('`', position);
                // Text after the last backtick becomes a final field, without the ~n and ~t
                // mapping applied to separated fields.
                if (separatorIndex == -1)
                {
                    string
                    lastField
                        = text.Substring(position,
                        text.Length - position);
                    lastField
                        = ArrayUtil.Unescape(lastField);
                    int
                    lastAdded = fields.Add(lastField);
                    break;
                }
                if (separatorIndex > 0 && text[separatorIndex - 1] == '~')
                {
                    position = separatorIndex + 1;
                    continue;
                }
                // A separator right at the field start means nothing was written before it, which
                // the writer produces only for a null field.
                if (separatorIndex == fieldStart)
                {
                    int
                    nullAdded = fields.Add(null);
                }
                else
                {
                    string
                    field
                        = text.Substring(fieldStart, separatorIndex - fieldStart);
                    field
                        = ArrayUtil.Unescape(field);
                    // Undoes the writer's markers: "~n" is the empty string, and "~t" stands for a
                    // literal "~n".
                    if (field == @"~n")
                        field = string.Empty;
                    else
                    if (field == @"~t") field = @"~n";
                    int
                    fieldAdded = fields.Add(field);
                }
                position = separatorIndex + 1;
                fieldStart = position;
            }
            return fields;
        }
    }
    //shared settings that can only come from the main radio instance
    internal class FrequencyMonitor
    {
        public string
        FrequencyA;

        public string
        FrequencyB;

        public string
        Mode;

        public bool
        IsStopping = false;

        /// <summary>
        /// Created in StartPolling with this monitor passed in, and stopped and released in
        /// Shutdown.
        /// </summary>
        private HrdServer
        hrdServer;

        private System.Timers.Timer
        pollTimer;

        public string
        DefaultFrequencyA = "";
        public string
        DefaultFrequencyB = "";
        public string
        DefaultMode = "";
        public string
        DefaultBand = "";

        /// <summary>
        /// Chooses which form's static fields OnPollElapsed copies; read from application settings
        /// in Attach.
        /// </summary>
        private bool
        miniInterface = false;

        private IRecordStore
        radio = null;
        public FrequencyMonitor()
        {
        }
        /// <summary>
        /// Stores the source before polling starts, since the Read methods and SendCommand call it
        /// directly.
        /// </summary>
        public void Attach(IRecordStore source)
        {
            radio = source;
            StartPolling();
            miniInterface = ElmeLix.Properties.Settings.Default.MiniInterface;
        }

        /// <summary>
        /// Clears the cached strings and creates a new 500 ms timer and server on each call.
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so FrequencyA, FrequencyB and
        /// Mode are written off the UI thread.
        /// </summary>
        public void StartPolling()
        {
            FrequencyA = "";
            FrequencyB = "";
            Mode = "";
            pollTimer = new System.Timers.Timer(500);
            pollTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollElapsed);
            pollTimer.Start();
            hrdServer = new HrdServer(this);
            hrdServer.Start();
        }

        /// <summary>
        /// IsStopping is true only while the stop runs; any exception is swallowed and the finally
        /// block resets the flag.
        /// </summary>
        public void Shutdown()
        {
            IsStopping = true;
            try
            {
                if (
                    pollTimer != null) pollTimer.Stop();
                if (
                    hrdServer != null)
                {
                    hrdServer.Stop();
                }
                if (
                    hrdServer != null) hrdServer.Stop();
                hrdServer = null;
                pollTimer = null;
            }
            catch (
                Exception
            ) { }
            finally
            {
                IsStopping = false;
            }
        }

        /// <summary>
        /// Copies the latest values from MainForm8, or from MainForm4 when miniInterface is set.
        /// </summary>
        public void OnPollElapsed(object sender, System.EventArgs e)
        {
            if (!miniInterface)
            {
                FrequencyA = MainForm8.faFrequency;
                FrequencyB = MainForm8.fbFrequency;
                Mode = MainForm8.mdMode;
            }
            else
            {
                FrequencyA = MainForm4.faFrequency;
                FrequencyB = MainForm4.fbFrequency;
                Mode = MainForm4.mdMode;
            }
        }

        /// <summary>
        /// Like the other Read methods and SendCommand, this throws NullReferenceException if
        /// Attach has not supplied a source.
        /// </summary>
        public string ReadFrequencyA()
        {
            string
            result = radio.GetTitle();
            return result;
        }

        public string ReadFrequencyB()
        {
            string
            result = radio.GetDescription();
            return result;
        }

        /// <summary>
        /// Takes the two characters at index 2 and 3, e.g. "ab12cd" gives "12"; a string shorter
        /// than four characters throws ArgumentOutOfRangeException.
        /// </summary>
        public string ReadBandA()
        {
            string
            result = radio.GetReference().Substring(2, 2);
            return result;
        }

        public string ReadBandB()
        {
            string
            result = radio.GetLabel().Substring(2, 2);
            return result;
        }

        public string ReadMode()
        {
            string
            result = radio.GetVersion();
            return result;
        }

        public void SendCommand(string command)
        {
            radio.ApplyFilter(command);
        }

        public string ReadStatus()
        {
            return radio.GetDisplayName();
        }
    }
    /// <summary>
    /// Builds the byte stream that SplitEscapedFields parses: every field ends with the separator,
    /// and empty strings become the "~n" marker.
    /// </summary>
    internal class SettingsWriter
    {
        internal System.IO.MemoryStream
        buffer;

        /// <summary>
        /// Once set, GetBytes returns this array even if more fields were written later.
        /// </summary>
        internal byte[]
        cachedBytes;

        internal SettingsWriter()
            => buffer = new System.IO.MemoryStream();

        /// <summary>
        /// Reused for each field and only grown: a 450-byte field with length 200 gives Max(450,
        /// 400) = 450, a 300-byte one gives Max(300, 400) = 400.
        /// </summary>
        internal byte[] encodeBuffer = new byte[200];
        private static byte[] separatorBytes = System.Text.Encoding.UTF8.GetBytes(ArrayUtil.FieldSeparator);

        private static byte[] emptyMarkerBytes = System.Text.Encoding.UTF8.GetBytes(@"~n");
        /// <summary>
        /// Null writes only the separator, and empty writes "~n" and the separator, so the reader
        /// can tell the two apart.
        /// </summary>
        internal void WriteField(string field)
        {
            if (field == null)
            {
                buffer.Write(separatorBytes, 0, separatorBytes.Length);
                return;
            }
            if (field.Length == 0)
            {
                buffer.Write(emptyMarkerBytes, 0, emptyMarkerBytes.Length);
                buffer.Write(separatorBytes, 0, separatorBytes.Length);
                return;
            }
            // A literal "~n" is written as "~t", so it does not read back as the empty marker.
            if (field == @"~n") field = @"~t";
            field
                            = ArrayUtil.Escape(field);
            int
            byteCount = System.Text.Encoding.UTF8.GetByteCount(field);
            if (byteCount > encodeBuffer.Length)
                encodeBuffer = new byte[Math.Max(byteCount, encodeBuffer.Length * 2)];
            int
            written = System.Text.Encoding.UTF8.GetBytes(field, 0, field.Length, encodeBuffer, 0);
            buffer.Write(encodeBuffer, 0, written);
            buffer.Write(separatorBytes, 0, separatorBytes.Length);
        }
        /// <summary>
        /// Returns null when nothing was written, which SaveToStore turns into an empty array.
        /// </summary>
        internal byte[] GetBytes()
        {
            if (cachedBytes != null)
                return cachedBytes;
            if (buffer.Position == 0) return null;
            cachedBytes = buffer.ToArray();
            return cachedBytes;
        }

        /// <summary>
        /// Replaces what GetBytes returns, regardless of what the buffer holds.
        /// </summary>
        internal void SetBytes(byte[] bytes)
            => cachedBytes = bytes;
    }
    public class SplashForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label
        statusLabel;
        ///
        /// Erforderliche Designervariable.
        /// 
        private System.ComponentModel.IContainer
        components = null;
        /// <summary>
        /// CenterToScreen runs after InitializeComponent so the designer-set client size is used
        /// for centering.
        /// </summary>
        public SplashForm()
        {
            InitializeComponent();//designer part
            CenterToScreen();
        }
        ///
        /// Verwendete Ressourcen bereinigen.
        /// 
        /// True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        ///
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// 
        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = System.Drawing.Color.Gold;
            this.statusLabel.Location = new System.Drawing.Point(25, 22);
            this.statusLabel.Name = "label1";
            this.statusLabel.Size = new System.Drawing.Size(212, 24);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "Starting Radio Connection";
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(269, 76);
            this.ControlBox = false;
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form4";
            this.Text = "_";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
